/*
 * Runs a scripted cleaning and repair sequence on a plane sprite, where each step unlocks the next
 * only after the current one finishes. Control passes through methods named by string: iTween
 * tweens name their follow-up with "oncomplete" and "oncompletetarget" set to this object, and
 * Invoke starts the next method after a fixed delay, so renaming any of these methods silently
 * breaks the chain. A step usually ends by adding DDrag and ScaleBtnEffect12 to the next tool or
 * by enabling a tk2dButton. Nothing in this class calls the public step methods or the button
 * handlers such as btnaction1. Progress flags live on GameManager.Instance, which Start clears,
 * and Test1 decides which button follows a soap and towel pass.
 */
using UnityEngine;

public class wash_scene : MonoBehaviour {

	/// <summary>
	/// Scene objects assigned in the Inspector. tool1 to tool9 are the tools in play order,
	/// indication1 to indication9 are hidden as each matching tool's step finishes, and btn, btn1
	/// and btn2 pair with arrow, arrow1 and arrow2 as the buttons the sequence enables.
	/// </summary>
	public GameObject plane,plane1,tool1,indication1,indication2,indication3,indication4,indication5,indication6,indication7,indication8,indication9,tool2,tool3,bg1,home,replay,tail,nextbtn,
	tool4,tool5,tool6,tool7,tool8,tool9,pump,btn,btn1, glasview,arrow,arrow1,soap,towel,fanview,btn2,arrow2,screwtight,paintbtn,tailbtn;
	public ParticleSystem starsparticles;public AudioSource starsound;public AudioSource pumpsound;public AudioSource rotationsound;public AudioSource tighteningsound;
	/// <summary>
	/// counter steps through the six plane sprites in lastbtnaction and counter1 through the three
	/// tail sprites in lastbtnaction1; each is set back to 0 in its last case, so the cycle
	/// repeats.
	/// </summary>
	public int counter;public int counter1;
	/// <summary>
	/// Clears the shared GameManager flags and counters so each run of the scene starts from the
	/// first step, shows the plane for the selected character, and slides tools 1 to 4 in with
	/// delays staggered from 0.3 to 0.9 s.
	/// </summary>
	void Start () {

		GameManager.Instance.counter=0; GameManager.Instance.counter1=0;GameManager.Instance.new1counter=0;
		GameManager.Instance.Test2 = false; GameManager.Instance.Test1 = false;GameManager.Instance.check1=false;
		
		GameManager.Instance.Test3 = false;GameManager.Instance.Test4 = false;GameManager.Instance.Test5 = false;GameManager.Instance.Test6 = false;
		GameManager.Instance.Test7= false;GameManager.Instance.Test8 = false;GameManager.Instance.Test9 = false;GameManager.Instance.Test10 = false;


		GameManager.Instance.check1=false;
		GameManager.Instance.check2=false;
		GameManager.Instance.check3=false;
		GameManager.Instance.check4=false;
		GameManager.Instance.check5=false;
		GameManager.Instance.check6=false;
		GameManager.Instance.check7=false;
		GameManager.Instance.check8=false;
		GameManager.Instance.check9=false;
		GameManager.Instance.check10=false;
		GameManager.Instance.check11=false;
		GameManager.Instance.check12=false;
		GameManager.Instance.check13=false;
		GameManager.Instance.check14=false;
		GameManager.Instance.check15=false;
		GameManager.Instance.check16=false;
		GameManager.Instance.check17=false;
		GameManager.Instance.check18=false;
		GameManager.Instance.check19=false;
		GameManager.Instance.check20=false;
		GameManager.Instance.check21=false;
		GameManager.Instance.check22=false;

		// Only values 1 and 2 show a plane; any other i_selectedChar leaves both planes hidden.
		if(GameManager.Instance.i_selectedChar==1)
		{
			plane.SetActive (true);
		}

		if(GameManager.Instance.i_selectedChar==2)
		{
			plane1.SetActive (true);
		}




		// Each tool moves only in x, so its y stays as placed in the scene. tool4 has the longest
		// delay, so its completion at 0.9 + 2 = 2.9 s means all four have landed, and only then
		// does addrag unlock the first tool.
		iTween.MoveTo (tool1,iTween.Hash("x",-3.31f,"time",2f,"delay",0.3f,"easeType",iTween.EaseType.easeOutBack));

		iTween.MoveTo (tool2,iTween.Hash("x",-1.14f,"time",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutBack));


		iTween.MoveTo (tool3,iTween.Hash("x",1.31f,"time",2f,"delay",0.7f,"easeType",iTween.EaseType.easeOutBack));


		iTween.MoveTo (tool4,iTween.Hash("x",3.56f,"time",2f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","addrag","oncompletetarget",gameObject));

	}
	
	/// <summary>
	/// Unlocks tool1 alone; tools 2 to 4 stay locked until the step before each one completes.
	/// </summary>
	void addrag()
	{
		tool1.AddComponent<DDrag>();
		tool1.AddComponent<ScaleBtnEffect12>();
	}

	/// <summary>
	/// Step-done handler for tool1: hides its hint, plays the star effect and sound, and unlocks
	/// tool2 after 1 s. tool2functions to tool6functions follow the same pattern for the next tool.
	/// </summary>
	public void tool1functions()
	{
		indication1.SetActive (false);
		starsparticles.Play();
		starsound.Play();
		Invoke("nexttool",1f);
	}

	void nexttool()
	{
		tool2.AddComponent<DDrag>();
		tool2.AddComponent<ScaleBtnEffect12>();
	}

	public void tool2functions()
	{
		indication2.SetActive (false);
		starsparticles.Play();
		starsound.Play();
		Invoke("nexttool3",1f);
	}
	void nexttool3()
	{
		tool3.AddComponent<DDrag>();
		tool3.AddComponent<ScaleBtnEffect12>();
	}
	public void tool3functions()
	{
		indication3.SetActive (false);
		starsparticles.Play();
		starsound.Play();
		Invoke("nexttool4",1f);
	}
	void nexttool4()
	{
		tool4.AddComponent<DDrag>();
		tool4.AddComponent<ScaleBtnEffect12>();
	}
	public void tool4functions()
	{
		indication4.SetActive (false);
		starsparticles.Play();
		starsound.Play();
		Invoke("nexttool5",1f);
	}

	/// <summary>
	/// Shows an AdMob interstitial, then brings in the second row; tool5 to tool7 reuse the x slots
	/// -1.14, 1.31 and 3.56 that tools 2 to 4 used, and tool7's landing unlocks tool5.
	/// </summary>
	void nexttool5()
	{
		AdManager.Instance.ShowAdMobInterstitial();

		iTween.MoveTo (tool5,iTween.Hash("x",-1.14f,"time",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutBack));
		iTween.MoveTo (tool6,iTween.Hash("x",1.31f,"time",2f,"delay",0.7f,"easeType",iTween.EaseType.easeOutBack));

		iTween.MoveTo (tool7,iTween.Hash("x",3.56f,"time",2f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","addrag1","oncompletetarget",gameObject));

	}

	void addrag1()
	{
		tool5.AddComponent<DDrag>();
		tool5.AddComponent<ScaleBtnEffect12>();
	}

	public void tool5functions()
	{
		indication5.SetActive (false);
		starsparticles.Play();
		starsound.Play();
		Invoke("nexttool6",1f);
	}
	void nexttool6()
	{
		tool6.AddComponent<DDrag>();
		tool6.AddComponent<ScaleBtnEffect12>();
	}
	public void tool6functions()
	{
		starsparticles.Play();
		starsound.Play();
		indication6.SetActive (false);
		Invoke("nexttool7",1f);
	}
	/// <summary>
	/// tool7 is unlocked by enabling its tk2dButton rather than by dragging, so tool7 must already
	/// carry a tk2dButton or GetComponent returns null here.
	/// </summary>
	void nexttool7()
	{
		tool7.GetComponent<tk2dButton>().enabled = true;
		tool7.AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// Stops the pulse tween and removes the scale effect so neither runs during the scripted move,
	/// and sets scale back to 1. It then starts the pour route: move to x 0.97, tilt to 90 degrees,
	/// pour for 2 s, move to x -2.27, pour for 2 s, then leave toward x -9.27.
	/// </summary>
	void tool7action()
	{
		iTween.Stop(tool7);
		Destroy(tool7.GetComponent<ScaleBtnEffect12>());
		tool7.transform.localScale = new Vector2(1f,1f);
		iTween.MoveTo (tool7,iTween.Hash("x",0.9718281f,"y",-0.1f,"time",2f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","playdrops","oncompletetarget",gameObject));
	}
	void playdrops()
	{
		iTween.RotateTo(tool7,iTween.Hash("z",90f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.linear,"oncomplete","rotationss","oncompletetarget",gameObject));

	}
	void rotationss()
	{
		// GameObject.Find returns only active objects, so tool7particles and dropsound must be
		// active in the hierarchy or these calls throw.
		GameObject.Find("tool7particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("dropsound").GetComponent <AudioSource>().Play();
		Invoke("stopparticles",2f);
	}
	void stopparticles()
	{
		GameObject.Find("tool7particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("dropsound").GetComponent <AudioSource>().Stop();
		iTween.MoveTo(tool7,iTween.Hash("x",-2.27f,"y",-0.1f,"time",2f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","playdrops1","oncompletetarget",gameObject));

	}
	void playdrops1()
	{
		GameObject.Find("tool7particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("dropsound").GetComponent <AudioSource>().Play();
		Invoke("stopparticles1",2f);
	}
	void stopparticles1()
	{
		GameObject.Find("tool7particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("dropsound").GetComponent <AudioSource>().Stop();
		iTween.MoveTo(tool7,iTween.Hash("x",-9.27f,"y",-0.1f,"time",2f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","starsparticles1","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Runs when tool7 reaches x -9.27 and ends the tool7 step; tool7 is never destroyed.
	/// </summary>
	void starsparticles1()
	{
		starsparticles.Play();
		starsound.Play();
		indication7.SetActive(false);
		Invoke("nexttool8",1f);
	}
	/// <summary>
	/// Brings in tool8 and tool9 on the middle and right slots; tool9's landing unlocks tool8
	/// first.
	/// </summary>
	void nexttool8()
	{
		iTween.MoveTo (tool8,iTween.Hash("x",1.31f,"time",2f,"delay",0.7f,"easeType",iTween.EaseType.easeOutBack));

		iTween.MoveTo (tool9,iTween.Hash("x",3.56f,"time",2f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","addrag2","oncompletetarget",gameObject));

	}
	void addrag2()
	{
		tool8.AddComponent<DDrag>();
		tool8.AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// Unscrew step for tool8: tool8 moves to three spots in turn and wobbles for 2 s at each.
	/// After the third spot, tool8 is destroyed and tool9 is unlocked.
	/// </summary>
	public void screwrt()
	{
		iTween.MoveTo(tool8,iTween.Hash("x",0.472358f,"y",-0.8071035f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","addrag3","oncompletetarget",gameObject));
	}
	void addrag3()
	{
		// A pingPong loop never ends by itself, so the 2 s Invoke to a stop method is what ends
		// it. The stop method also zeroes the rotation because the loop can be cut mid-swing.
		iTween.RotateTo(tool8,iTween.Hash("z",351.09f,"time",0.4f,"delay",0.7f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		rotationsound.Play();
		Invoke("stoprotato",2f);
	}
	void stoprotato()
	{
		iTween.Stop(tool8);
		rotationsound.Stop ();
		tool8.transform.localRotation=Quaternion.Euler(0,0,0);
		iTween.MoveTo(tool8,iTween.Hash("x",-0.1783371f,"y",-0.7559252f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","addrag31","oncompletetarget",gameObject));
	}
	void addrag31()
	{
		iTween.RotateTo(tool8,iTween.Hash("z",351.09f,"time",0.4f,"delay",0.7f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		rotationsound.Play();
		Invoke("stoprotato1",2f);
	}
	void stoprotato1()
	{
		iTween.Stop(tool8);
		rotationsound.Stop ();
		tool8.transform.localRotation=Quaternion.Euler(0,0,0);
		iTween.MoveTo(tool8,iTween.Hash("x",-2.826029f,"y",-0.8417295f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","addrag311","oncompletetarget",gameObject));
	}
	void addrag311()
	{
		iTween.RotateTo(tool8,iTween.Hash("z",351.09f,"time",0.4f,"delay",0.7f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		rotationsound.Play();
		Invoke("stoprotato123",2f);
	}
	void stoprotato123()
	{
		iTween.Stop(tool8);
		rotationsound.Stop ();
		tool8.transform.localRotation=Quaternion.Euler(0,0,0);
		// tool8 is destroyed here, so no later step can use the tool8 field.
		Destroy(tool8);
		starsparticles.Play();
		starsound.Play();
		indication8.SetActive(false);
		Invoke("nexttool9",1f);
	}
	void nexttool9()
	{
		tool9.AddComponent<DDrag>();
		tool9.AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// Pump step: tool9 visits x -0.37, then -3.65, then -0.99, and the pump bobs for 4 s at each
	/// spot. With a 0.7 s delay and 0.3 s strokes, that is about (4 - 0.7) / 0.3, or roughly 11
	/// strokes per spot.
	/// </summary>
	public void pumping()
	{
		iTween.MoveTo(tool9,iTween.Hash("x",-0.3661919f,"y",-0.881573f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","pumpingss","oncompletetarget",gameObject));
	}
	void pumpingss()
	{
		// islocal moves pump relative to its parent, so the bob follows wherever that parent
		// stands.
		iTween.MoveTo(pump,iTween.Hash("y",1.22f,"time",0.3f,"islocal",true,"delay",0.7f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		pumpsound.Play();
		Invoke("stoppumping",4f);
	}
	void stoppumping()
	{
		iTween.Stop(pump);
		pumpsound.Stop ();
		iTween.MoveTo(tool9,iTween.Hash("x",-3.65f,"y",-0.881573f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","pumpingss1","oncompletetarget",gameObject));
	}
	void pumpingss1()
	{
		iTween.MoveTo(pump,iTween.Hash("y",1.22f,"time",0.3f,"islocal",true,"delay",0.7f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		pumpsound.Play();
		Invoke("stoppumping1",4f);
	}
	void stoppumping1()
	{
		iTween.Stop(pump);
		pumpsound.Stop ();
		iTween.MoveTo(tool9,iTween.Hash("x",-0.99f,"y",-0.881573f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","pumpingss123","oncompletetarget",gameObject));
	}
	void pumpingss123()
	{
		iTween.MoveTo(pump,iTween.Hash("y",1.22f,"time",0.3f,"islocal",true,"delay",0.7f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		pumpsound.Play();
		Invoke("stoppumping123123",4f);
	}
	void stoppumping123123()
	{
		iTween.Stop(pump);
		pumpsound.Stop ();
		// Sends tool9 far to the left; its completion ends the pump step.
		iTween.MoveTo(tool9,iTween.Hash("x",-9.99f,"y",-0.881573f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","starspa","oncompletetarget",gameObject));
	}
	void starspa()
	{
		starsparticles.Play();
		starsound.Play();
		indication9.SetActive(false);
		Invoke ("nextlevellast",1f);
	}
	/// <summary>
	/// Opens the wash stage by enabling btn and its arrow.
	/// </summary>
	void nextlevellast()
	{
		btn.GetComponent<tk2dButton>().enabled=true;
		arrow.SetActive(true);
	}

	/// <summary>
	/// First wash: disables btn, opens the glass view, unlocks the soap, and makes the bubble layer
	/// fully transparent (alpha 0).
	/// </summary>
	void btnaction1()
	{
		btn.GetComponent<tk2dButton>().enabled=false;
		arrow.SetActive(false);
		glasview.SetActive (true);
		soap.AddComponent<DDrag>();
		soap.AddComponent<ScaleBtnEffect12>();
		GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);

	}
	public void soapfunction()
	{
		// Moves the object found by the name soap, which must be active, in local coordinates; its
		// arrival unlocks the towel.
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",-1.66f,"y",-1.69f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","nexttoolssss","oncompletetarget",gameObject));

	}
	void nexttoolssss()
	{
		starsparticles.Play();
		starsound.Play();
		towel.AddComponent<DDrag>();
		towel.AddComponent<ScaleBtnEffect12>();
	}
	public void towelfunction()
	{
		iTween.MoveTo(GameObject.Find("towel"),iTween.Hash("x",1.7f,"y",-1.69f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","finalstopss","oncompletetarget",gameObject));

	}
	/// <summary>
	/// Ends a soap and towel pass. While Test1 is false (the first pass), btn1 is offered for a
	/// second pass; btnaction11 sets Test1 true, so the second pass ends on btn2 instead, which
	/// leads to the fan stage.
	/// </summary>
	void finalstopss()
	{
		starsparticles.Play();
		starsound.Play();
		glasview.SetActive (false);

		if(GameManager.Instance.Test1)
		{
			btn2.GetComponent<tk2dButton>().enabled=true;
			btn2.SetActive(true);
			arrow2.SetActive(true);
		}
		else
		{
			btn1.GetComponent<tk2dButton>().enabled=true;
			arrow1.SetActive(true);
		}
	}
	/// <summary>
	/// Second wash: the same set-up as btnaction1, but it also shows the mud layer at full alpha.
	/// </summary>
	void btnaction11()
	{
		btn1.GetComponent<tk2dButton>().enabled=false;
		arrow1.SetActive(false);
		glasview.SetActive (true);
		soap.AddComponent<DDrag>();
		soap.AddComponent<ScaleBtnEffect12>();
		GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("mud").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		// Marks the second pass so finalstopss picks btn2 next.
		GameManager.Instance.Test1=true;
	}

	/// <summary>
	/// Opens the fan view and unlocks the screw tool. Clearing Test1 means any later wash would
	/// take the first branch in finalstopss again.
	/// </summary>
	void btnaction2()
	{
		btn2.GetComponent<tk2dButton>().enabled=false;
		arrow2.SetActive(false);
		fanview.SetActive(true);
		screwtight.AddComponent<DDrag>();
		screwtight.AddComponent<ScaleBtnEffect12>();
		GameManager.Instance.Test1=false;
	}
	/// <summary>
	/// Removal pass: toolf1 works on screw1, screw, screw2 and screw3 in that order. Each screw
	/// spins for 4 s and then gets a Rigidbody2D, so physics takes over and drops it; the last move
	/// calls moveoutss.
	/// </summary>
	public void rotation12()
	{
		// Ping-ponging to 180 degrees every 0.03 s makes a fast shake rather than a full turn.
		iTween.RotateTo (GameObject.Find ("screw1"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("nextmove", 4f);
	}
	void nextmove()
	{
		iTween.Stop (GameObject.Find ("screw1"));
		GameObject.Find ("screw1").AddComponent<Rigidbody2D> ();
		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",-0.73f,"y",0.9054298f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","nextmovess","oncompletetarget",gameObject));

	}

	void nextmovess()
	{
		iTween.RotateTo (GameObject.Find ("screw"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("nextmove1", 4f);
	}
	void nextmove1()
	{
		iTween.Stop (GameObject.Find ("screw"));
		GameObject.Find ("screw").AddComponent<Rigidbody2D> ();
		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",0.6757807f,"y",-0.4374125f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","nextmovess1","oncompletetarget",gameObject));
	}
	void nextmovess1()
	{
		iTween.RotateTo (GameObject.Find ("screw2"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("nextmove2", 4f);
	}
	void nextmove2()
	{
		iTween.Stop (GameObject.Find ("screw2"));
		GameObject.Find ("screw2").AddComponent<Rigidbody2D> ();
		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",0.6806108f,"y",2.23551f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","nextmovess12","oncompletetarget",gameObject));
	}
	void nextmovess12()
	{
		iTween.RotateTo (GameObject.Find ("screw3"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("nextmove212", 4f);
	}
	void nextmove212()
	{
		iTween.Stop (GameObject.Find ("screw3"));
		GameObject.Find ("screw3").AddComponent<Rigidbody2D> ();
		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",-2.246204f,"y",-1.523702f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","moveoutss","oncompletetarget",gameObject));

	}
	/// <summary>
	/// Moves circle to local (9, 9), far from the rest position (0, 0.41) that fanmovementss1
	/// restores, and unlocks fan1.
	/// </summary>
	void moveoutss()
	{
		GameObject.Find ("circle").transform.localPosition = new Vector2 (9, 9);
		GameObject.Find ("fan1").AddComponent<DDrag> ();
		GameObject.Find("fan1").AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// Unlocks toolf2 as the next draggable tool in the fan stage.
	/// </summary>
	public void fanmovementss()
	{
		GameObject.Find ("toolf2").AddComponent<DDrag> ();
		GameObject.Find ("toolf2").AddComponent<ScaleBtnEffect12> ();
		// Test2 is set on GameManager here, and Test4 in fanmovementss1. This file only sets them and
		// never reads them.
		GameManager.Instance.Test2 = true;
	}
	/// <summary>
	/// Refit pass: the same route, screw order and timings as rotation12, but no Rigidbody2D is
	/// added, so the screws stay put. It ends in moveoutssA2 instead of moveoutss.
	/// </summary>
	public void rotation1232()
	{
		iTween.RotateTo (GameObject.Find ("screw1"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("newmoves1", 4f);
	}
	void newmoves1()
	{
		iTween.Stop (GameObject.Find ("screw1"));

		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",-0.73f,"y",0.9054298f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","nextmovessA1","oncompletetarget",gameObject));

	}

	void nextmovessA1()
	{
		iTween.RotateTo (GameObject.Find ("screw"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("nextmove1A1", 4f);
	}
	void nextmove1A1()
	{
		iTween.Stop (GameObject.Find ("screw"));

		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",0.6757807f,"y",-0.4374125f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","nextmovess1A2","oncompletetarget",gameObject));
	}
	void nextmovess1A2()
	{
		iTween.RotateTo (GameObject.Find ("screw2"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("nextmove2A2", 4f);
	}
	void nextmove2A2()
	{
		iTween.Stop (GameObject.Find ("screw2"));

		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",0.6806108f,"y",2.23551f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","nextmovess12A2","oncompletetarget",gameObject));
	}
	void nextmovess12A2()
	{
		iTween.RotateTo (GameObject.Find ("screw3"), iTween.Hash ("z", 180f, "time", 0.03f, "delay", 0.3f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		tighteningsound.Play ();
		Invoke ("nextmove212A2", 4f);
	}
	void nextmove212A2()
	{
		iTween.Stop (GameObject.Find ("screw3"));

		tighteningsound.Stop ();
		iTween.MoveTo(GameObject.Find("toolf1"),iTween.Hash("x",-2.246204f,"y",-1.523702f,"islocal",true,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","moveoutssA2","oncompletetarget",gameObject));

	}
	/// <summary>
	/// Closes the fan view, plays the star effect, and after 1 s shows the tail, paint and next
	/// buttons for the final stage.
	/// </summary>
	void moveoutssA2()
	{

		fanview.SetActive(false);
		starsparticles.Play();
		starsound.Play();
		Invoke("nexttoolssas",1f);

	}

	void nexttoolssas()
	{
		tailbtn.SetActive(true);
		paintbtn.SetActive(true);
		nextbtn.SetActive(true);
	}
	
	/// <summary>
	/// Reassembles the fan: circle returns to local (0, 0.41), the screws lose the Rigidbody2D that
	/// the removal pass gave them, and each is set back to a fixed local position. The screw tool
	/// is then unlocked again for the refit pass.
	/// </summary>
	public void fanmovementss1()
	{
		GameObject.Find ("circle").transform.localPosition = new Vector2 (0, 0.41f);
		// The Rigidbody2D is removed so gravity stops acting on the reset screws. Find throws here
		// if any of the four screws is inactive or missing.
		Destroy (GameObject.Find ("screw3").GetComponent<Rigidbody2D>());
		Destroy (GameObject.Find ("screw2").GetComponent<Rigidbody2D>());
		Destroy (GameObject.Find ("screw1").GetComponent<Rigidbody2D>());
		Destroy (GameObject.Find ("screw").GetComponent<Rigidbody2D>());
		GameObject.Find ("screw").transform.localPosition = new Vector2 (-1.441f, 0.41f);
		GameObject.Find ("screw1").transform.localPosition = new Vector2 (1.441f, 0.41f);
		GameObject.Find ("screw2").transform.localPosition = new Vector2 (-0.01807857f, -0.9314109f);
		GameObject.Find ("screw3").transform.localPosition = new Vector2 (-0.01807857f, 1.71f);
		GameManager.Instance.Test4 = true;
		screwtight.AddComponent<DDrag>();
		screwtight.AddComponent<ScaleBtnEffect12>();
	}

	/// <summary>
	/// Each call advances counter and swaps the selected plane's sprite. Example: presses 1 to 6
	/// show airoplain2, copy 2, copy 3, copy 4, copy 5 and copy; press 6 resets counter to 0, so
	/// press 7 shows airoplain2 again.
	/// </summary>
	void lastbtnaction()
	{
		counter++;

		if(counter==1)
		{
			// Looks up objects named plane1 and plane2 by name rather than using the plane and
			// plane1 fields, so objects with those names must exist and be active.
			if(GameManager.Instance.i_selectedChar==1)
			{
				GameObject.Find("plane1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2"));
			}

			if(GameManager.Instance.i_selectedChar==2)
			{
				GameObject.Find("plane2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2"));
			}
		}

		if(counter==2)
		{
			if(GameManager.Instance.i_selectedChar==1)
			{
				GameObject.Find("plane1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 2"));
			}
			
			if(GameManager.Instance.i_selectedChar==2)
			{
				GameObject.Find("plane2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 2"));
			}
		}
		if(counter==3)
		{
			if(GameManager.Instance.i_selectedChar==1)
			{
				GameObject.Find("plane1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 3"));
			}
			
			if(GameManager.Instance.i_selectedChar==2)
			{
				GameObject.Find("plane2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 3"));
			}
		}
		if(counter==4)
		{
			if(GameManager.Instance.i_selectedChar==1)
			{
				GameObject.Find("plane1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 4"));
			}
			
			if(GameManager.Instance.i_selectedChar==2)
			{
				GameObject.Find("plane2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 4"));
			}
		}
		if(counter==5)
		{
			if(GameManager.Instance.i_selectedChar==1)
			{
				GameObject.Find("plane1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 5"));
			}
			
			if(GameManager.Instance.i_selectedChar==2)
			{
				GameObject.Find("plane2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy 5"));
			}
		}
		if(counter==6)
		{
			if(GameManager.Instance.i_selectedChar==1)
			{
				GameObject.Find("plane1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy"));
			}
			
			if(GameManager.Instance.i_selectedChar==2)
			{
				GameObject.Find("plane2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("plane2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("airoplain2 copy"));
			}	counter = 0;

		}

	}

	/// <summary>
	/// Shows the tail and cycles it through three sprites. The third call resets counter1, so the
	/// fourth call shows blue wings again.
	/// </summary>
	void lastbtnaction1()
	{
		counter1++;

		tail.SetActive(true);

		if(counter1==1)
		{
			tail.GetComponent<tk2dSprite>().SetSprite(tail.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("blue wings"));
		}
		if(counter1==2)
		{

			tail.GetComponent<tk2dSprite>().SetSprite(tail.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("green wings copy"));
		}
		if(counter1==3)
		{
			tail.GetComponent<tk2dSprite>().SetSprite(tail.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("light blue wings"));
			counter1 = 0;
		}

	}

	/// <summary>
	/// Final screen: shows home, replay and bg1 and hides the paint and tail buttons. After 1 s,
	/// nextbtnsss hides the next button and shows an interstitial.
	/// </summary>
	void nextaction()
	{
		home.SetActive(true);
		replay.SetActive(true);
		paintbtn.SetActive(false);
		tailbtn.SetActive(false);

		bg1.SetActive(true);
		Invoke ("nextbtnsss", 1f);

	}
	void nextbtnsss()
	{
		nextbtn.SetActive(false);
		AdManager.Instance.ShowAdMobInterstitial();
	}
	/// <summary>
	/// Shows a Heyzap interstitial, then loads the scene at build index 0.
	/// </summary>
	void homeacation()
	{
		HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd();
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Shows an AdMob interstitial, then loads the scene at build index 1.
	/// </summary>
	void replayaction()
	{
		AdManager.Instance.ShowAdMobInterstitial();
		Application.LoadLevel(1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
