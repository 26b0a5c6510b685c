/*
 * Lets the player drag a sprite that has a BoxCollider2D, and uses the three Unity mouse callbacks
 * to run per-scene step logic chosen by Application.loadedLevel, the object's name and its tag.
 * OnMouseDown records the grab offset and the start position in the static setPosOnUP, then reacts
 * to the press by stopping iTween pulses, showing or hiding guide sprites and playing sounds.
 * OnMouseDrag moves the object every frame. When the object's new position lies inside another
 * named sprite's renderer bounds, it fades or raises sprite alpha in small steps until a
 * threshold, then sets shared GameManager.Instance flags and calls the matching wash_scene method.
 * OnMouseUp puts the object back at setPosOnUP, except in scene 8, and stops or restores effects;
 * each callback raises its event as its last step, and a branch that destroys this DDrag ends all
 * further callbacks, including the snap-back.
 */
using UnityEngine;
using Mkey;

/// <summary>
/// Unity adds a BoxCollider2D when this script is attached, and the OnMouse callbacks below only
/// fire for presses that hit a collider on this object.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class DDrag : MonoBehaviour
{
    /// <summary>
    /// The three events are raised as the last step of OnMouseDown, OnMouseDrag and OnMouseUp, so
    /// subscribers see the sprite, flag and position changes those methods have already made; if a
    /// lookup earlier in a handler throws, that handler's event is not raised for that frame.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Only read in this class, never assigned, so its z stays at the default 0 and every
    /// ScreenToWorldPoint call below converts the pointer at a distance of 0 from the camera.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap from the pointer to the object's position, taken at press time; adding it
    /// back during the drag keeps the same grab point under the pointer instead of snapping the
    /// pivot to it. Example: object at (2, 1), pointer converting to (1.5, 0.5), gives an offset of
    /// (0.5, 0.5), so a later pointer point of (3, 0) places the object at (3.5, 0.5).
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Press-time position that OnMouseUp restores. It is static, so every DDrag in the scene
    /// shares one value and each press overwrites it; it is a Vector2, so z is dropped when stored
    /// and comes back as 0 when written to transform.position.
    /// </summary>
    public static Vector2 setPosOnUP;

    /// <summary>
    /// Sprites that dragdisable puts at sorting order 21; the array has to be assigned, and each
    /// element needs a tk2dSprite, for that loop to complete.
    /// </summary>
    public GameObject[] insect;

    void Update()
    {
    }
    /// <summary>
    /// Sets the sorting order of every sprite in insect to 21, whatever its current order; an empty
    /// array leaves everything unchanged.
    /// </summary>
    void dragdisable()
    {
        foreach (GameObject go in insect)
        {
            go.GetComponent<tk2dSprite>().SortingOrder = 21;

        }
    }
    /// <summary>
    /// Unity calls this once when a press lands on this object's collider. The grab offset and
    /// start position are captured first, so OnMouseDrag and OnMouseUp have them no matter which
    /// reactions follow; the reactions are separate if blocks, so one press can trigger several,
    /// for example a name block, a scene block and a tag block.
    /// </summary>
    void OnMouseDown()
    {
        // Offset is taken against the pointer's world point at this instant, so curPosition on the
        // next lines equals the current position: that same point plus (position minus the point).
        // In scene 8 the assignment below therefore keeps x and y and only sets z to 0.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Vector3 moving_pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(moving_pos) + offset;
        // Stored before any block below can move the object, so OnMouseUp returns it to where the
        // press began.
        setPosOnUP = gameObject.transform.position;

        if (Application.loadedLevel == 8)
        {
            gameObject.transform.position = new Vector2(curPosition.x, curPosition.y);
        }
        // This block is not scene-gated: any press on tool1 stops its iTween tweens and removes
        // its ScaleBtnEffect12, and OnMouseUp adds a new one on release.
        if (gameObject.transform.name == "tool1")
        {
            // GameObject.Find returns an active object with the given name, which is this one only
            // when the name is unique in the scene. Every Find in this class needs its named
            // object to exist and be active; otherwise the member access after it throws and the
            // rest of the handler, including its event, does not run.
            iTween.Stop(GameObject.Find("tool1"));
            Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());

        }
        // Same press treatment for brush1 in any scene; OnMouseUp adds no ScaleBtnEffect12 back to
        // brush1, so its pulse stays off after the first press.
        if (gameObject.transform.name == "brush1")
        {
			iTween.Stop(GameObject.Find("brush1"));
			Destroy(GameObject.Find("brush1").GetComponent<ScaleBtnEffect12>());
        }
        // Runs in every scene, so each press on any object tagged pimpless plays picksound, which
        // must then be present in that scene.
        if (gameObject.transform.tag == "pimpless")
        {
            GameObject.Find("picksound").GetComponent<AudioSource>().Play();

        }
        // In scene 2 pressing tool1 through tool9 stops the tool's pulse, activates the matching
        // indication object held by the wash_scene component, and lifts the tool to sorting order
        // 100.
        if (Application.loadedLevel == 2)
        {
            // tool1 already had its tweens stopped and ScaleBtnEffect12 destroyed above; Destroy
            // takes effect at the end of the frame, so this second lookup still finds the same
            // component.
            if (gameObject.transform.name == "tool1")
            {
                iTween.Stop(GameObject.Find("tool1"));
                Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication1.SetActive(true);
                // Nothing in OnMouseUp lowers this sorting order again, so a tool keeps order 100
                // after release.
                GameObject.Find("tool1").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool2")
            {
                iTween.Stop(GameObject.Find("tool2"));
                Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication2.SetActive(true);
                GameObject.Find("tool2").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool3")
            {
                iTween.Stop(GameObject.Find("tool3"));
                Destroy(GameObject.Find("tool3").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication3.SetActive(true);
                GameObject.Find("tool3").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool4")
            {
				iTween.Stop(GameObject.Find("tool4"));
                Destroy(GameObject.Find("tool4").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication4.SetActive(true);
                GameObject.Find("tool4").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool5")
            {
                iTween.Stop(GameObject.Find("tool5"));
                Destroy(GameObject.Find("tool5").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication5.SetActive(true);
                GameObject.Find("tool5").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool6")
            {
                iTween.Stop(GameObject.Find("tool6"));
                Destroy(GameObject.Find("tool6").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication6.SetActive(true);
                GameObject.Find("tool6").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool7")
            {
                iTween.Stop(GameObject.Find("tool7"));
                Destroy(GameObject.Find("tool7").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication7.SetActive(true);
                GameObject.Find("tool7").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool8")
            {
                iTween.Stop(GameObject.Find("tool8"));
                Destroy(GameObject.Find("tool8").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication8.SetActive(true);
                GameObject.Find("tool8").GetComponent<tk2dSprite>().SortingOrder = 100;
            }
            if (gameObject.transform.name == "tool9")
            {
                iTween.Stop(GameObject.Find("tool9"));
                Destroy(GameObject.Find("tool9").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("wash_scene").GetComponent<wash_scene>().indication9.SetActive(true);
                GameObject.Find("tool9").GetComponent<tk2dSprite>().SortingOrder = 100;
            }



        }
        // Pressing b2, b3 or b4 stops its pulse and sets the matching GameManager.Instance Test
        // flag. These flags are not read in this handler; Test4 is consumed by the toolf1 docking
        // check in OnMouseDrag, which clears it again.
        if (gameObject.transform.name == "b2")
        {
            iTween.Stop(GameObject.Find("b2"));
            Destroy(GameObject.Find("b2").GetComponent<ScaleBtnEffect12>());
            GameManager.Instance.Test2 = true;
        }
        else if (gameObject.transform.name == "b3")
        {
            iTween.Stop(GameObject.Find("b3"));
            Destroy(GameObject.Find("b3").GetComponent<ScaleBtnEffect12>());
            GameManager.Instance.Test3 = true;
        }
        else if (gameObject.transform.name == "b4")
        {
            iTween.Stop(GameObject.Find("b4"));
            Destroy(GameObject.Find("b4").GetComponent<ScaleBtnEffect12>());
            GameManager.Instance.Test4 = true;
        }
        else if (gameObject.transform.name == "d1")
        {
            // d1 to d4 rise to sorting order 121 on press; the same four names are the sprites
            // that tool6 fades in scene 2, so the lift applies to whichever of them is pressed.
            GameObject.Find("d1").GetComponent<tk2dSprite>().SortingOrder = 121;
        }
        else if (gameObject.transform.name == "d2")
        {
            GameObject.Find("d2").GetComponent<tk2dSprite>().SortingOrder = 121;
        }
        else if (gameObject.transform.name == "d3")
        {
            GameObject.Find("d3").GetComponent<tk2dSprite>().SortingOrder = 121;
        }
        else if (gameObject.transform.name == "d4")
        {
            GameObject.Find("d4").GetComponent<tk2dSprite>().SortingOrder = 121;
        }


        // In scene 4 each tool press hides the arrow that pointed at it (alpha 0) and shows the
        // guide for the next step (alpha 1). Every colour is written as white with only alpha
        // varying, so any tint these sprites had is replaced.
        if (Application.loadedLevel == 4)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);


                // Slides tray1 to local (-1.61, -1.372696) over 1 second after a 0.1 second delay
                // with a bounce ease; islocal makes the target relative to tray1's parent. Each
                // press of tool1 starts a new tween toward the same spot.
                iTween.MoveTo(GameObject.Find("tray1"), iTween.Hash("x", -1.61f, "y", -1.372696f, "islocal", true, "time", 1f, "delay", .1f, "easetype", iTween.EaseType.easeOutBounce));

                // pickingsound is looked up by name here and in the tag blocks below, so it needs
                // to exist in each scene that reaches these calls.
                GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();

            }
            else if (gameObject.transform.name == "tool2")
            {
                // Arrow8, shown here, is hidden again by the scene 4 drag branch when tool2
                // reaches Rect.
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "tool3")
            {
                // cicrlce is shown on press and hidden by the scene 4 tool3 drag branch on every
                // frame the tool is over Rect.
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            
        }

        // In scene 5 any of the four items makes the single shared arrow fully visible; the scene
        // 5 drag branch hides it when the item is dropped inside BG, or BG1 for item4.
        if (Application.loadedLevel == 5)
        {
            if (gameObject.transform.name == "item6")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "item2")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "item4")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "item5")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }

        }

        // Scene 6 follows scene 4's pattern, except that tool1 and tool2 both reveal the same
        // indication sprite, which the scene 6 drag branch hides once either tool enters BG.
        if (Application.loadedLevel == 6)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
            }
            else if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }

        }
        // Scene 13 for blendor and scene 14 for spoon both hide Arrow2 and show Arrow1; the
        // spoon's drag branch further down is not scene-gated, so in scene 14 it also swaps the
        // spoon's sprite when it enters Rect1.
        if (Application.loadedLevel == 13)
        {
            if (gameObject.transform.name == "blendor")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }
        if (Application.loadedLevel == 14)
        {
            if (gameObject.transform.name == "spoon")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }
        // These tag checks run in every scene. strawberybox, butter, oil and egg take sorting
        // order 11, box and strawbery take 13 and so draw above the first group; all six show
        // Arrow6 and play pickingsound.
        if (gameObject.transform.tag == "strawberybox")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            // This writes to this object's own sprite rather than a name lookup, so several
            // objects sharing a tag each change only their own order.
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "butter")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "oil")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "egg")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "box")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "strawbery")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }






        // Raised after all reactions above; with no subscribers the delegate is null and the check
        // skips the call.
        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    /// <summary>
    /// Moves tool4 to local (0, -3.13102) in one second at constant speed. iTween then calls
    /// nextscene141 on this object by name, so renaming that method breaks the callback with no
    /// compile error.
    /// </summary>
    void nextscene()
    {
        iTween.MoveTo(GameObject.Find("tool4"), iTween.Hash("x", 0f, "y", -3.13102f, "islocal", true, "time", 1, "easeType", iTween.EaseType.linear, "oncomplete", "nextscene141", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Completion step of the tween started in nextscene: stops tool4's particles and adds a new
    /// ScaleBtnEffect12 to tool4 without checking whether one is already there.
    /// </summary>
    void nextscene141()
    {
        GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("tool4").AddComponent<ScaleBtnEffect12>();
    }



    /// <summary>
    /// Unity calls this every frame while the button that pressed this collider is held, even after
    /// the pointer leaves the collider. Each call first moves the object, then runs every matching
    /// region check against curPosition, the object's new position rather than the raw pointer
    /// point. Because all alpha steps below are per call, a fade takes a set number of frames, and
    /// its duration in seconds follows the frame rate.
    /// </summary>
    void OnMouseDrag()
    {

        Vector3 moving_pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Recomputed from the current pointer each frame, so the object follows it with the
        // press-time grab offset kept.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(moving_pos) + offset;
        // Scene 8 is tested first, so there every object, tractor2 included, moves freely in x and
        // y with z set to 0. Elsewhere tractor2 slides along x only, at a fixed y of 0.43, and all
        // other objects take the full curPosition including its z.
        if (Application.loadedLevel == 8)
        {
            gameObject.transform.position = new Vector2(curPosition.x, curPosition.y);
        }
        else if (gameObject.transform.name == "tractor2")
        {
            GameObject.Find("tractor2").transform.position = new Vector2(curPosition.x, 0.43f);
        }
        else
        {
            gameObject.transform.position = curPosition;
        }
        // Scene 2 tool logic. Each tool repeats one pattern: test curPosition against a target
        // renderer's world bounds, x then y, with a GameManager flag still false. While the target
        // alpha is above 0.1, lower it by 0.005 per frame and keep the tool's sound and particles
        // running. Once it is at or below 0.1, stop them, force alpha to 0 and set the flag. A
        // tool is destroyed and its wash_scene step called only when all of its flags are true.
        if (Application.loadedLevel == 2)
        {
            if (gameObject.transform.name == "tool1")
            {
                float xPos = curPosition.x;
                // Renderer bounds are the sprite's drawn box in world space, read again each
                // frame, so they follow any movement or scaling of dust1.
                Bounds cube1Bounds = GameObject.Find("dust1").GetComponent<Renderer>().bounds;
                // The tests are strict, so a point exactly on an edge counts as outside. Example:
                // bounds spanning x from -1 to 1 reject x = 1.0 and accept x = 0.99.
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("dust1").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check1 == false)
                    {
                        // Worked rate: from alpha 1, steps of 0.005 reach 0.1 after about 180
                        // frames inside the area, roughly three seconds at 60 frames per second,
                        // and the next frame takes the completion branch. Writing new Color(1, 1,
                        // 1, a) also resets the sprite's RGB to white.
                        if (GameObject.Find("dust1").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("dust1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust1").GetComponent<tk2dSprite>().color.a - 0.005f);

                            // Play is only called when the sound is not already playing, so it is
                            // not restarted from the beginning on every drag frame; the particle
                            // check below works the same way.
                            if (GameObject.Find("spraysound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("spraysound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool1particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool1particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("dust1").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            // Reached only when alpha is at or below 0.1, because the branch above
                            // takes every value above 0.1, so the 0.2 test always holds here.
                            if (GameObject.Find("spraysound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("spraysound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("tool1particles").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("dust1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            // check1 and check2 live on GameManager.Instance, so they outlive this
                            // object. check1 is also read and set by the bowl2 branch further
                            // down, which is not scene-gated, so either use blocks the other once
                            // set.
                            GameManager.Instance.check1 = true;
                            if (GameManager.Instance.check1 == true && GameManager.Instance.check2 == true)
                            {
                                // Destroy is deferred to the end of the frame, so the rest of this
                                // handler, the dust2 checks and ActionMoveEvent included, still
                                // runs this frame; after it, tool1 gets no further OnMouseDrag and
                                // no OnMouseUp, so it is never moved back to setPosOnUP.
                                Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
                                Destroy(GameObject.Find("tool1"));
                                // tool1functions is reached once: each region completes only in
                                // the frame its own flag turns true, and only the second region to
                                // finish sees both flags set.
                                GameObject.Find("wash_scene").GetComponent<wash_scene>().tool1functions();
                            }
                        }
                    }
                }
                // The dust2 check runs in the same frame as the dust1 check, so where the two
                // bounds overlap both sprites fade together and both sounds and particles are
                // shared.
                float xPos2 = curPosition.x;
                Bounds cube3Bounds = GameObject.Find("dust2").GetComponent<Renderer>().bounds;

                if (xPos2 > cube3Bounds.min.x && xPos2 < cube3Bounds.max.x)
                {
                    float yPos2 = curPosition.y;
                    Bounds cube4Bounds = GameObject.Find("dust2").GetComponent<Renderer>().bounds;
                    if (yPos2 > cube4Bounds.min.y && yPos2 < cube4Bounds.max.y && GameManager.Instance.check2 == false)
                    {
                        if (GameObject.Find("dust2").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("dust2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust2").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("spraysound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("spraysound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool1particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool1particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("dust2").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            if (GameObject.Find("spraysound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("spraysound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("tool1particles").GetComponent<ParticleSystem>().Stop();
                            GameManager.Instance.check2 = true;
                            GameObject.Find("dust2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            if (GameManager.Instance.check1 == true && GameManager.Instance.check2 == true)
                            {
                                Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
                                Destroy(GameObject.Find("tool1"));
                                GameObject.Find("wash_scene").GetComponent<wash_scene>().tool1functions();
                            }
                        }
                    }
                }
            }

            // tool2 tests the Rect area but fades dust3, and with it dust5 while dust5 is above
            // 0.1. Completion needs both at or below 0.1 and then sets check3; the Rect1 area does
            // the same with dust4, dust6 and check4, and the second area to finish destroys tool2
            // and calls tool2functions.
            if (gameObject.transform.name == "tool2")
            {
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check3 == false)
                    {
                        if (GameObject.Find("dust3").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("dust3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust3").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("dust5").GetComponent<tk2dSprite>().color.a > .1f)
                            {
                                GameObject.Find("dust5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust5").GetComponent<tk2dSprite>().color.a - 0.005f);
                            }

                            if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool2Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool2Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("dust3").GetComponent<tk2dSprite>().color.a <= .1f)
                        {
                            // dust5 must also be at or below 0.1 here; it is lowered only in the
                            // branch above, which runs while dust3 is still above 0.1, and when
                            // this test fails the frame changes nothing.
                            if (GameObject.Find("dust5").GetComponent<tk2dSprite>().color.a <= .1f)
                            {
                                if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == true)
                                {
                                    GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                                }
                                GameObject.Find("tool2Particles").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("dust3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("dust5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameManager.Instance.check3 = true;
                                // Whichever of the two areas finishes second sees both flags and
                                // performs the removal; the first area's completion frame only
                                // sets its own flag.
                                if (GameManager.Instance.check3 == true && GameManager.Instance.check4 == true)
                                {
                                    Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
                                    Destroy(GameObject.Find("tool2"));
                                    GameObject.Find("wash_scene").GetComponent<wash_scene>().tool2functions();
                                }
                            }
                        }
                    }
                }
                float xPos1 = curPosition.x;
                Bounds cube3Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
                if (xPos1 > cube3Bounds.min.x && xPos1 < cube3Bounds.max.x)
                {
                    float yPos1 = curPosition.y;
                    Bounds cube4Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
                    if (yPos1 > cube4Bounds.min.y && yPos1 < cube4Bounds.max.y && GameManager.Instance.check4 == false)
                    {
                        if (GameObject.Find("dust4").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("dust4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust4").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("dust6").GetComponent<tk2dSprite>().color.a > .1f)
                            {
                                GameObject.Find("dust6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust6").GetComponent<tk2dSprite>().color.a - 0.005f);
                            }

                            if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool2Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool2Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("dust4").GetComponent<tk2dSprite>().color.a <= .1f)
                        {
                            if (GameObject.Find("dust6").GetComponent<tk2dSprite>().color.a <= .1f)
                            {
                                if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == true)
                                {
                                    GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                                }
                                GameObject.Find("tool2Particles").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("dust4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("dust6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameManager.Instance.check4 = true;
                                if (GameManager.Instance.check3 == true && GameManager.Instance.check4 == true)
                                {
                                    Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
                                    Destroy(GameObject.Find("tool2"));
                                    GameObject.Find("wash_scene").GetComponent<wash_scene>().tool2functions();
                                }
                            }
                        }
                    }
                }
            }
            //		Bubbles

            if (gameObject.transform.name == "tool3")
            {
                // In scene 2 tool3 raises alpha instead of lowering it: bubblelayer and
                // bubblelayer1 climb by 0.005 per frame while bubblelayer is below 0.9, and
                // completion needs both at 0.8 or more, then pins them to 1 and sets check5.
                // Example: from 0, bubblelayer passes 0.9 after about 180 frames, and the next
                // frame completes if bubblelayer1 is also high enough. The tool3 block further
                // down, which is not scene-gated, also runs for this object in scene 2.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check5 == false)
                    {
                        if (GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color.a < .9f)
                        {
                            GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color.a + 0.005f);
                            if (GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color.a < .9f)
                            {
                                GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color.a + 0.005f);
                            }
                            if (GameObject.Find("bubblesound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("bubblesound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool3Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool3Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color.a >= .8f)
                        {
                            // Reached once bubblelayer1 is at 0.8 or more; bubblelayer1 only rises
                            // in the branch above, and when this inner test fails the frame
                            // changes nothing.
                            if (GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color.a >= .8f)
                            {
                                if (GameObject.Find("bubblesound").GetComponent<AudioSource>().isPlaying == true)
                                {
                                    GameObject.Find("bubblesound").GetComponent<AudioSource>().Stop();
                                }
                                GameObject.Find("tool3Particles").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                                GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                                GameManager.Instance.check5 = true;
                                if (GameManager.Instance.check5 == true && GameManager.Instance.check6 == true)
                                {
                                    Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
                                    Destroy(GameObject.Find("tool3"));
                                    GameObject.Find("wash_scene").GetComponent<wash_scene>().tool3functions();
                                }
                            }
                        }
                    }
                }
                // The Rect1 side raises bubblelayer2, 3 and 4, but completion reads only 2 and 3
                // and pins only those two to 1; bubblelayer4 keeps the alpha it reached, which
                // tool4's Rect1 side later lowers.
                float xPos2 = curPosition.x;
                Bounds cube3Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
                if (xPos2 > cube3Bounds.min.x && xPos2 < cube3Bounds.max.x)
                {
                    float yPos2 = curPosition.y;
                    Bounds cube4Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
                    if (yPos2 > cube4Bounds.min.y && yPos2 < cube4Bounds.max.y && GameManager.Instance.check6 == false)
                    {
                        if (GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color.a < .9f)
                        {
                            GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color.a + 0.005f);
                            if (GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color.a < .9f)
                            {
                                GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color.a + 0.005f);
                            }
                            if (GameObject.Find("bubblelayer4").GetComponent<tk2dSprite>().color.a < .9f)
                            {
                                GameObject.Find("bubblelayer4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer4").GetComponent<tk2dSprite>().color.a + 0.005f);
                            }
                            if (GameObject.Find("bubblesound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("bubblesound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool3Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool3Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color.a >= .8f)
                        {
                            if (GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color.a >= .8f)
                            {
                                if (GameObject.Find("bubblesound").GetComponent<AudioSource>().isPlaying == true)
                                {
                                    GameObject.Find("bubblesound").GetComponent<AudioSource>().Stop();
                                }
                                GameObject.Find("tool3Particles").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                                GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                                GameManager.Instance.check6 = true;
                                if (GameManager.Instance.check5 == true && GameManager.Instance.check6 == true)
                                {
                                    Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
                                    Destroy(GameObject.Find("tool3"));
                                    GameObject.Find("wash_scene").GetComponent<wash_scene>().tool3functions();
                                }
                            }
                        }
                    }
                }
            }
            //    		Shower
            if (gameObject.transform.name == "tool4")
            {
                // tool4 undoes tool3's bubbles over Rect: bubblelayer drops by 0.005 per frame,
                // and bubblelayer1 drops with it only while bubblelayer, already lowered this
                // frame, is still above 0.1. Completion needs bubblelayer at or below 0.1 and
                // bubblelayer1 at or below 0.2, then zeros both and sets check7.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check7 == false)
                    {
                        if (GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color.a > .1f)
                            {
                                GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color.a - 0.005f);
                            }
                            if (GameObject.Find("showersound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("showersound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            if (GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color.a <= .2f)
                            {
                                if (GameObject.Find("showersound").GetComponent<AudioSource>().isPlaying == true)
                                {
                                    GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
                                }
                                GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("bubblelayer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameManager.Instance.check7 = true;
                                if (GameManager.Instance.check7 == true && GameManager.Instance.check8 == true)
                                {
                                    Destroy(GameObject.Find("tool4").GetComponent<DDrag>());
                                    Destroy(GameObject.Find("tool4"));
                                    GameObject.Find("wash_scene").GetComponent<wash_scene>().tool4functions();
                                }
                            }
                        }
                    }
                }
                float xPos2 = curPosition.x;
                Bounds cube3Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
                if (xPos2 > cube3Bounds.min.x && xPos2 < cube3Bounds.max.x)
                {
                    float yPos2 = curPosition.y;
                    Bounds cube4Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
                    if (yPos2 > cube4Bounds.min.y && yPos2 < cube4Bounds.max.y && GameManager.Instance.check8 == false)
                    {
                        // Over Rect1 each falling sprite raises a water sprite by the same 0.005:
                        // bubblelayer4 feeds waterlayer1, bubblelayer3 feeds waterlayer2 and dust7
                        // feeds waterlayer. Example: bubblelayer4 at 0.9 and waterlayer1 at 0
                        // become about 0.1 and 0.8 after 160 frames. These water sprites are the
                        // ones tool5 lowers afterwards.
                        if (GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("bubblelayer4").GetComponent<tk2dSprite>().color.a > .1f)
                            {
                                GameObject.Find("bubblelayer4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer4").GetComponent<tk2dSprite>().color.a - 0.005f);
                                GameObject.Find("waterlayer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("waterlayer1").GetComponent<tk2dSprite>().color.a + 0.005f);
                            }
                            if (GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color.a > .1f)
                            {
                                GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color.a - 0.005f);
                                GameObject.Find("waterlayer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("waterlayer2").GetComponent<tk2dSprite>().color.a + 0.005f);
                            }
                            if (GameObject.Find("dust7").GetComponent<tk2dSprite>().color.a > .1f)
                            {
                                GameObject.Find("dust7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("dust7").GetComponent<tk2dSprite>().color.a - 0.005f);
                                GameObject.Find("waterlayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("waterlayer").GetComponent<tk2dSprite>().color.a + 0.005f);
                            }
                            if (GameObject.Find("showersound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("showersound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color.a <= .1f)
                        {
                            // Completion reads only bubblelayer2 and bubblelayer3; bubblelayer4 is
                            // zeroed with them, while dust7 and the three water sprites keep the
                            // alpha they reached.
                            if (GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color.a <= .1f)
                            {
                                if (GameObject.Find("showersound").GetComponent<AudioSource>().isPlaying == true)
                                {
                                    GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
                                }
                                GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("bubblelayer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("bubblelayer4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("bubblelayer3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameManager.Instance.check8 = true;
                                if (GameManager.Instance.check7 == true && GameManager.Instance.check8 == true)
                                {
                                    Destroy(GameObject.Find("tool4").GetComponent<DDrag>());
                                    Destroy(GameObject.Find("tool4"));
                                    GameObject.Find("wash_scene").GetComponent<wash_scene>().tool4functions();
                                }
                            }
                        }
                    }
                }
            }
            // 		Towel
            if (gameObject.transform.name == "tool5")
            {
                // tool5 works anywhere over bg and has no flag. Each frame inside it lowers all
                // three water sprites together while waterlayer1 is above 0.1, and completion
                // reads waterlayer1 alone. If waterlayer1 is already at or below 0.1 when the
                // towel first enters bg, that first frame zeros all three, destroys tool5 and
                // calls tool5functions.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("bg").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("bg").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        // Runs on every frame over bg, ending any tween on tool5, such as its
                        // pulse, while the towel is being used.
                        iTween.Stop(GameObject.Find("tool5"));
                        if (GameObject.Find("waterlayer1").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("waterlayer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("waterlayer1").GetComponent<tk2dSprite>().color.a - 0.005f);
                            GameObject.Find("waterlayer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("waterlayer2").GetComponent<tk2dSprite>().color.a - 0.005f);
                            GameObject.Find("waterlayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("waterlayer").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("towelsound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("towelsound").GetComponent<AudioSource>().Play();
                            }
                        }
                        else if (GameObject.Find("waterlayer1").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            // Reached once waterlayer1 is at or below 0.1; waterlayer and
                            // waterlayer2 are zeroed too, whatever alpha they had left.
                            if (GameObject.Find("towelsound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("towelsound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("waterlayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("waterlayer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("waterlayer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            Destroy(GameObject.Find("tool5").GetComponent<DDrag>());
                            Destroy(GameObject.Find("tool5"));
                            GameObject.Find("wash_scene").GetComponent<wash_scene>().tool5functions();
                        }
                    }
                }
            }
            if (gameObject.transform.name == "tool6")
            {
                // tool6 has four areas, r1 to r4, each fading its own sprite, d1 to d4, and
                // setting check9 to check12. machinesound and tool6Particles are shared, so
                // finishing any area stops them, and they start again on the next frame spent in
                // an unfinished area.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("r1").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("r1").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check9 == false)
                    {
                        if (GameObject.Find("d1").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("d1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d1").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("d1").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("d1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameManager.Instance.check9 = true;
                            // All four flags must be true, so only the last area to finish
                            // destroys tool6 and calls tool6functions; earlier areas just set
                            // their flag and leave their sprite at alpha 0.
                            if (GameManager.Instance.check9 == true && GameManager.Instance.check10 == true && GameManager.Instance.check11 == true && GameManager.Instance.check12 == true)
                            {
                                Destroy(GameObject.Find("tool6").GetComponent<DDrag>());
                                Destroy(GameObject.Find("tool6"));
                                GameObject.Find("wash_scene").GetComponent<wash_scene>().tool6functions();
                            }
                        }
                    }
                }

                float xPos2 = curPosition.x;
                Bounds cube3Bounds = GameObject.Find("r2").GetComponent<Renderer>().bounds;
                if (xPos2 > cube3Bounds.min.x && xPos2 < cube3Bounds.max.x)
                {
                    float yPos2 = curPosition.y;
                    Bounds cube4Bounds = GameObject.Find("r2").GetComponent<Renderer>().bounds;
                    if (yPos2 > cube4Bounds.min.y && yPos2 < cube4Bounds.max.y && GameManager.Instance.check10 == false)
                    {
                        if (GameObject.Find("d2").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("d2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d2").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("d2").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("d2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameManager.Instance.check10 = true;
                            if (GameManager.Instance.check9 == true && GameManager.Instance.check10 == true && GameManager.Instance.check11 == true && GameManager.Instance.check12 == true)
                            {
                                Destroy(GameObject.Find("tool6").GetComponent<DDrag>());
                                Destroy(GameObject.Find("tool6"));
                                GameObject.Find("wash_scene").GetComponent<wash_scene>().tool6functions();
                            }
                        }
                    }
                }

                float xPos3 = curPosition.x;
                Bounds cube5Bounds = GameObject.Find("r3").GetComponent<Renderer>().bounds;
                if (xPos3 > cube5Bounds.min.x && xPos3 < cube5Bounds.max.x)
                {
                    float yPos3 = curPosition.y;
                    Bounds cube6Bounds = GameObject.Find("r3").GetComponent<Renderer>().bounds;
                    if (yPos3 > cube6Bounds.min.y && yPos3 < cube6Bounds.max.y && GameManager.Instance.check11 == false)
                    {
                        if (GameObject.Find("d3").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("d3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d3").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("d3").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("d3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameManager.Instance.check11 = true;
                            if (GameManager.Instance.check9 == true && GameManager.Instance.check10 == true && GameManager.Instance.check11 == true && GameManager.Instance.check12 == true)
                            {
                                Destroy(GameObject.Find("tool6").GetComponent<DDrag>());
                                Destroy(GameObject.Find("tool6"));
                                GameObject.Find("wash_scene").GetComponent<wash_scene>().tool6functions();
                            }
                        }
                    }
                }
                float xPos4 = curPosition.x;
                Bounds cube7Bounds = GameObject.Find("r4").GetComponent<Renderer>().bounds;
                if (xPos4 > cube7Bounds.min.x && xPos4 < cube7Bounds.max.x)
                {
                    float yPos4 = curPosition.y;
                    Bounds cube8Bounds = GameObject.Find("r4").GetComponent<Renderer>().bounds;
                    if (yPos4 > cube8Bounds.min.y && yPos4 < cube8Bounds.max.y && GameManager.Instance.check12 == false)
                    {
                        if (GameObject.Find("d4").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("d4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("d4").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("d4").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            if (GameObject.Find("machinesound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("d4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameManager.Instance.check12 = true;
                            if (GameManager.Instance.check9 == true && GameManager.Instance.check10 == true && GameManager.Instance.check11 == true && GameManager.Instance.check12 == true)
                            {
                                Destroy(GameObject.Find("tool6").GetComponent<DDrag>());
                                Destroy(GameObject.Find("tool6"));
                                GameObject.Find("wash_scene").GetComponent<wash_scene>().tool6functions();
                            }
                        }
                    }
                }
            }
            else if (gameObject.transform.name == "tool8")
            {
                // tool8 needs only to enter bg: it loses its DDrag, takes scale 0.35 at local (1,
                // 1) and hands off to wash_scene.screwrt, while the object itself stays. With the
                // DDrag gone there is no OnMouseUp, so it is not moved back to setPosOnUP.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("bg").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("bg").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("tool8").GetComponent<DDrag>());
                        GameObject.Find("tool8").transform.localScale = new Vector2(0.35f, 0.35f);
                        GameObject.Find("tool8").transform.localPosition = new Vector2(1f, 1f);
                        GameObject.Find("wash_scene").GetComponent<wash_scene>().screwrt();
                    }
                }
            }
            else if (gameObject.transform.name == "tool9")
            {
                // tool9 likewise ends its drag on entering bg, returns to scale 1 and calls
                // wash_scene.pumping; its position is left where the drag put it.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("bg").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("bg").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        iTween.Stop(GameObject.Find("tool9"));
                        Destroy(GameObject.Find("tool9").GetComponent<DDrag>());
                        GameObject.Find("tool9").transform.localScale = new Vector2(1f, 1f);
                        GameObject.Find("wash_scene").GetComponent<wash_scene>().pumping();
                    }
                }
            }
            //Soap
            if (gameObject.transform.name == "soap")
            {
                // soap over glass raises bubblelayers by 0.005 per frame while it is below 0.9;
                // the first frame at 0.9 or more pins it to 1, removes soap's DDrag and calls
                // soapfunction. The soap object itself stays, and its tweens are stopped on every
                // frame it is over glass.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("glass").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("glass").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        iTween.Stop(GameObject.Find("soap"));
                        if (GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color.a < .9f)
                        {
                            GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color.a + 0.005f);
                            if (GameObject.Find("showersound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("showersound").GetComponent<AudioSource>().Play();
                            }
                            if (GameObject.Find("soapParticles").GetComponent<ParticleSystem>().isPlaying == false)
                            {
                                GameObject.Find("soapParticles").GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else if (GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color.a >= .8f)
                        {
                            if (GameObject.Find("showersound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("soapParticles").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            Destroy(GameObject.Find("soap").GetComponent<DDrag>());
                            GameObject.Find("wash_scene").GetComponent<wash_scene>().soapfunction();
                        }
                    }
                }
            }
            // 		Towel
            else if (gameObject.transform.name == "towel")
            {
                // towel reverses soap: it lowers bubblelayers and mud by 0.005 per frame while
                // bubblelayers is above 0.1, then zeros bubblelayers, ends the drag and calls
                // towelfunction; mud keeps the alpha it had reached.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("glass").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("glass").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        iTween.Stop(GameObject.Find("towel"));
                        if (GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color.a - 0.005f);
                            GameObject.Find("mud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mud").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("towelsound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("towelsound").GetComponent<AudioSource>().Play();
                            }
                        }
                        else if (GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color.a <= .1f)
                        {
                            if (GameObject.Find("towelsound").GetComponent<AudioSource>().isPlaying == true)
                            {
                                GameObject.Find("towelsound").GetComponent<AudioSource>().Stop();
                            }
                            GameObject.Find("bubblelayers").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            Destroy(GameObject.Find("towel").GetComponent<DDrag>());
                            GameObject.Find("wash_scene").GetComponent<wash_scene>().towelfunction();
                        }
                    }
                }
            }
            //      Fan
            if (gameObject.transform.name == "toolf1")
            {
                // toolf1 has two docking cases over the same fanview bounds. The first needs Test1
                // false, sets it and calls rotation12; the second needs Test4, set by pressing b4,
                // clears it and calls rotation1232. Both are checked in the same frame, so with
                // Test1 false and Test4 true both calls happen. Either way toolf1 loses its DDrag
                // and sits at local (2.131389, 0.9054298).
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.Test1 == false)
                    {
                        iTween.Stop(GameObject.Find("toolf1"));
                        // Once Test1 is true this case cannot run again unless other code clears
                        // Test1; the same DDrag removal also ends this drag.
                        Destroy(GameObject.Find("toolf1").GetComponent<DDrag>());
                        GameObject.Find("toolf1").transform.localPosition = new Vector2(2.131389f, 0.9054298f);
                        GameManager.Instance.Test1 = true;
                        GameObject.Find("wash_scene").GetComponent<wash_scene>().rotation12();


                    }
                }
                float xPos2 = curPosition.x;
                Bounds cube3Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                if (xPos2 > cube3Bounds.min.x && xPos2 < cube3Bounds.max.x)
                {
                    float yPos2 = curPosition.y;
                    Bounds cube4Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                    if (yPos2 > cube4Bounds.min.y && yPos2 < cube4Bounds.max.y && GameManager.Instance.Test4 == true)
                    {
                        iTween.Stop(GameObject.Find("toolf1"));
                        Destroy(GameObject.Find("toolf1").GetComponent<DDrag>());
                        GameObject.Find("toolf1").transform.localPosition = new Vector2(2.131389f, 0.9054298f);
                        GameManager.Instance.Test4 = false;
                        GameObject.Find("wash_scene").GetComponent<wash_scene>().rotation1232();


                    }
                }
            }
            else if (gameObject.transform.name == "fan1")
            {
                // fan1 docks at local (2.131389, -9.90543) and calls fanmovementss; no flag gates
                // it, and the removed DDrag is what stops it repeating after this frame.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        iTween.Stop(GameObject.Find("fan1"));
                        Destroy(GameObject.Find("fan1").GetComponent<DDrag>());
                        GameObject.Find("fan1").transform.localPosition = new Vector2(2.131389f, -9.90543f);
                        GameObject.Find("wash_scene").GetComponent<wash_scene>().fanmovementss();
                    }
                }
            }
            else if (gameObject.transform.name == "toolf2")
            {
                // toolf2 removes its DDrag before the other steps, then stops its tweens, takes
                // scale 1 at local (0, 0.42), gets a RotationAnim and calls fanmovementss1. With
                // no drag calls after this frame, RotationAnim is added once.
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("fanview").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("toolf2").GetComponent<DDrag>());
                        iTween.Stop(GameObject.Find("toolf2"));
                        GameObject.Find("toolf2").transform.localScale = new Vector2(1f, 1f);
                        GameObject.Find("toolf2").transform.localPosition = new Vector2(0f, 0.42f);
                        // AddComponent does not check for an existing RotationAnim, so one already
                        // on toolf2 would get a second.
                        GameObject.Find("toolf2").AddComponent<RotationAnim>();
                        GameObject.Find("wash_scene").GetComponent<wash_scene>().fanmovementss1();

                    }
                }
            }
        }

        // The item, bowl, tool21, tool3, item1 and spoon blocks from here are not scene-gated.
        // item2, item4, item5 and item6 are used up on drop: entering RectN destroys the whole
        // item, which removes this DDrag too. Each scene where one of these items is dragged needs
        // an active RectN with a Renderer; otherwise Find yields null, the bounds read throws and
        // every later block, and ActionMoveEvent, is skipped.
        if (gameObject.transform.name == "item2")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect2").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect2").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                {
                    // Destroy(gameObject) takes effect at frame end, so the lines below and the
                    // rest of this handler still run this frame.
                    Destroy(gameObject);
                    // The target area is shown at full alpha in white to mark the drop, and
                    // starsound and starsparticles, shared by all four items, play once.
                    GameObject.Find("Rect2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                    GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                }
            }
        }

        if (gameObject.transform.name == "item4")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect4").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect4").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                {
                    Destroy(gameObject);
                    GameObject.Find("Rect4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                    GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                }
            }
        }

        if (gameObject.transform.name == "item5")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect5").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect5").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                {
                    Destroy(gameObject);
                    GameObject.Find("Rect5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                    GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                }
            }
        }

        if (gameObject.transform.name == "item6")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect6").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect6").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                {
                    Destroy(gameObject);
                    GameObject.Find("Rect6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                    GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                }
            }
        }


        // bowl2 uses check1, the same flag the dust1 area sets for tool1 in scene 2, so either use
        // blocks the other once it is set. colour1 fades by 0.005 per frame but mud by 0.05, ten
        // times faster: from alpha 1, mud reaches 0 in about 20 frames while colour1 needs about
        // 180.
        if (gameObject.transform.name == "bowl2")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check1 == false)
                {
                    if (GameObject.Find("colour1").GetComponent<tk2dSprite>().color.a > .1f)
                    {
                        GameObject.Find("colour1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("colour1").GetComponent<tk2dSprite>().color.a - 0.005f);
                        // The particle system here is tool2particles, a different object name from
                        // scene 2's tool2Particles.
                        GameObject.Find("mud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mud").GetComponent<tk2dSprite>().color.a - 0.05f);
                        if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == false)
                        {
                            GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                        }
                        if (GameObject.Find("tool2particles").GetComponent<ParticleSystem>().isPlaying == false)
                        {
                            GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Play();
                        }
                    }
                    else if (GameObject.Find("colour1").GetComponent<tk2dSprite>().color.a <= .1f)
                    {
                        if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == true)
                        {
                            GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                        }
                        GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Stop();
                        GameObject.Find("colour1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        // Removes bowl2's own DDrag, so bowl2 stops dragging once its area is
                        // cleared.
                        Destroy(GameObject.Find("bowl2").GetComponent<DDrag>());
                        GameManager.Instance.check1 = true;
                    }

                }
            }
        }
        if (gameObject.transform.name == "tool21")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check14 == false)
                {
                    if (GameObject.Find("colour2").GetComponent<tk2dSprite>().color.a > .1f)
                    {
                        GameObject.Find("colour2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("colour2").GetComponent<tk2dSprite>().color.a - 0.005f);
                        GameObject.Find("mud1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mud1").GetComponent<tk2dSprite>().color.a - 0.05f);
                        if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == false)
                        {
                            GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                        }
                        if (GameObject.Find("tool2particles").GetComponent<ParticleSystem>().isPlaying == false)
                        {
                            GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Play();
                        }
                    }
                    else if (GameObject.Find("colour2").GetComponent<tk2dSprite>().color.a <= .1f)
                    {
                        if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == true)
                        {
                            GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                        }
                        GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Stop();
                        GameObject.Find("colour2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        // Unlike bowl2, tool21 disables its DDrag rather than destroying it, so
                        // the component stays attached and other code can enable it again; check14
                        // is then set, which stops this area from responding.
                        GameObject.Find("tool21").GetComponent<DDrag>().enabled = false;
                        GameManager.Instance.check14 = true;
                    }
                }
            }
        }
        // This tool3 block runs in every scene, scenes 2 and 4 included, next to their own tool3
        // branches. Both of its Rect cases are gated by a flag being true rather than false:
        // check16 lets the player lower bg1, and on completion bg1 is zeroed, tool3's DDrag
        // removed and check16 cleared; check17 lets the player lower stop12 the same way.
        if (gameObject.transform.name == "tool3")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y && GameManager.Instance.check16 == true)
                {
                    if (GameObject.Find("bg1").GetComponent<tk2dSprite>().color.a > .1f)
                    {
                        GameObject.Find("bg1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bg1").GetComponent<tk2dSprite>().color.a - 0.005f);
                        if (GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying == false)
                        {
                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Play();
                        }
                    }
                    else if (GameObject.Find("bg1").GetComponent<tk2dSprite>().color.a <= .1f)
                    {
                        if (GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying == true)
                        {
                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Stop();
                        }
                        GameObject.Find("bg1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
                        GameManager.Instance.check16 = false;
                    }
                }
            }
            float xPos3 = curPosition.x;
            Bounds cube4Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
            if (xPos3 > cube4Bounds.min.x && xPos3 < cube4Bounds.max.x)
            {
                float yPos3 = curPosition.y;
                Bounds cube5Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (yPos3 > cube5Bounds.min.y && yPos3 < cube5Bounds.max.y && GameManager.Instance.check17 == true)
                {
                    if (GameObject.Find("stop12").GetComponent<tk2dSprite>().color.a > .1f)
                    {
                        GameObject.Find("stop12").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("stop12").GetComponent<tk2dSprite>().color.a - 0.005f);
                        if (GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying == false)
                        {
                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Play();
                        }
                    }
                    else if (GameObject.Find("stop12").GetComponent<tk2dSprite>().color.a <= .1f)
                    {
                        if (GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying == true)
                        {
                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Stop();
                        }
                        GameObject.Find("stop12").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        // This case ends the drag but leaves check17 set, unlike the bg1 case,
                        // which clears check16.
                        Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
                    }
                }
            }
        }

        // In scene 33, dropping item2 on Rect ends its drag, picks a jug sprite from
        // GameManager.Instance.Cap_count1 (1, 2 or 3; any other value keeps the current sprite),
        // hides Hand, places the item at local (-3.386801, 1.9) at sorting order 33 and tweens it
        // down. The sprite names must exist in item2's sprite collection.
        if (Application.loadedLevel == 33)
        {
            if (gameObject.transform.name == "item2")
            {
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("item2").GetComponent<DDrag>());
                        if (GameManager.Instance.Cap_count1 == 1)
                        {
                            GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("strawbery use in jug"));
                        }
                        if (GameManager.Instance.Cap_count1 == 2)
                        {
                            GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mango use in jug"));
                        }
                        if (GameManager.Instance.Cap_count1 == 3)
                        {
                            GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cherry in jug"));
                        }
                        GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                        GameObject.Find("item2").transform.localPosition = new Vector2(-3.386801f, 1.9f);
                        GameObject.Find("item2").GetComponent<tk2dSprite>().SortingOrder = 33;
                        GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        // Only y is given and islocal is not set, so iTween moves item2 in world
                        // space to y -0.638264 over one second after 0.3 seconds, keeping its x
                        // and z.
                        iTween.MoveTo(GameObject.Find("item2"), iTween.Hash("y", -0.638264f, "time", 1f, "delay", .3f, "easetype", iTween.EaseType.linear));
                    }
                }
            }
        }
        // Dropping item1 on Rect ends its drag, hides Hand, plays ClickSound and starts a
        // constant-speed tween to world (-1.883548, 1.782089).
        if (gameObject.transform.name == "item1")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                {
                    Destroy(GameObject.Find("item1").GetComponent<DDrag>());

                    // No islocal here either, so the target is in world space; with the DDrag
                    // removed, OnMouseUp will not pull item1 back to setPosOnUP while it moves.
                    iTween.MoveTo(GameObject.Find("item1"), iTween.Hash("x", -1.883548f, "y", 1.782089f, "time", 1f, "delay", .3f, "easetype", iTween.EaseType.linear));
                    GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("ClickSound").GetComponent<AudioSource>().Play();
                }
            }
        }
        // Dropping spoon on Rect1 ends its drag, swaps its sprite to spoon 1, hides Hand1 and
        // plays ClickSound; the sprite name must exist in the spoon's collection.
        if (gameObject.transform.name == "spoon")
        {
            float xPos = curPosition.x;
            Bounds cube1Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
            if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
            {
                float yPos = curPosition.y;
                Bounds cube2Bounds = GameObject.Find("Rect1").GetComponent<Renderer>().bounds;
                if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                {
                    Destroy(GameObject.Find("spoon").GetComponent<DDrag>());
                    GameObject.Find("spoon").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("spoon").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("spoon 1"));
                    GameObject.Find("Hand1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("ClickSound").GetComponent<AudioSource>().Play();
                }
            }
        }


        // Scene 4 drops: tool2 inside Rect snaps to local (0.3667621, -2.007728) and hides Arrow8
        // and paste; tool3 scrubs four spot sprites at different rates.
        if (Application.loadedLevel == 4)
        {
            if (gameObject.transform.name == "tool2")
            {
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("tool2").GetComponent<DDrag>());

                        GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);


                        GameObject.Find("tool2").transform.localPosition = new Vector2(.3667621f, -2.007728f);
                        GameObject.Find("paste").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    }
                }
            }
            if (gameObject.transform.name == "tool3")
            {
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("Rect").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        // cicrlce is hidden on every frame over Rect, before the spot sprites are
                        // changed.
                        GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                        // spot1 and spot3 fall by 0.001 per frame, spot2 by 0.009 and spot by
                        // 0.005, each stopping once it is no longer above 0.1. Completion needs
                        // spot at or below 0.1 and the other three at or below 0.2, so with all
                        // starting at 1 the slow spot1 and spot3 set the pace: about 800 frames,
                        // some 13 seconds at 60 frames per second, against about 100 for spot2.
                        if (GameObject.Find("spot1").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("spot1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot1").GetComponent<tk2dSprite>().color.a - 0.001f);
                        }
                        if (GameObject.Find("spot3").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("spot3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot3").GetComponent<tk2dSprite>().color.a - 0.001f);
                        }
                        if (GameObject.Find("spot2").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("spot2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot2").GetComponent<tk2dSprite>().color.a - 0.009f);
                        }
                        if (GameObject.Find("spot").GetComponent<tk2dSprite>().color.a > .1f)
                        {
                            GameObject.Find("spot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot").GetComponent<tk2dSprite>().color.a - 0.005f);
                            if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                            }
                        }
                        else if (GameObject.Find("spot").GetComponent<tk2dSprite>().color.a <= .2f)
                        {
                            // Reached once spot is at or below 0.1; each of the three nested tests
                            // must also pass, or the frame only keeps lowering the slower sprites.
                            if (GameObject.Find("spot1").GetComponent<tk2dSprite>().color.a <= .2f)
                            {
                                if (GameObject.Find("spot2").GetComponent<tk2dSprite>().color.a <= .2f)
                                {
                                    if (GameObject.Find("spot3").GetComponent<tk2dSprite>().color.a <= .2f)
                                    {
                                        if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying == true)
                                        {
                                            GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                                        }
                                        GameObject.Find("spot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        GameObject.Find("spot1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        GameObject.Find("spot2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        GameObject.Find("spot3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // In scene 5, every drag frame stops the item's tweens and destroys its ScaleBtnEffect12,
        // before the bounds test. Dropping inside BG, or BG1 for item4, ends the drag, hides the
        // shared arrow and snaps the item to a fixed local spot; item6 and item2 share (1.229227,
        // -0.766768).
        if (Application.loadedLevel == 5)
        {
            if (gameObject.transform.name == "item6")
            {
                iTween.Stop(GameObject.Find("item6"));
                Destroy(GameObject.Find("item6").GetComponent<ScaleBtnEffect12>());
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        // With the DDrag removed, OnMouseUp does not run for this item, so the
                        // snapped position stays.
                        Destroy(GameObject.Find("item6").GetComponent<DDrag>());

                        GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        GameObject.Find("item6").transform.localPosition = new Vector2(1.229227f, -0.766768f);
                    }
                }
            }
            else if (gameObject.transform.name == "item2")
            {
                iTween.Stop(GameObject.Find("item2"));
                Destroy(GameObject.Find("item2").GetComponent<ScaleBtnEffect12>());
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("item2").GetComponent<DDrag>());

                        GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        GameObject.Find("item2").transform.localPosition = new Vector2(1.229227f, -0.766768f);
                    }
                }
            }
            else if (gameObject.transform.name == "item4")
            {
                iTween.Stop(GameObject.Find("item4"));
                Destroy(GameObject.Find("item4").GetComponent<ScaleBtnEffect12>());
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("BG1").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("BG1").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("item4").GetComponent<DDrag>());

                        GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                        GameObject.Find("item4").transform.localPosition = new Vector2(-1.136119f, -1.232311f);
                    }
                }
            }
            else if (gameObject.transform.name == "item5")
            {
                iTween.Stop(GameObject.Find("item5"));
                Destroy(GameObject.Find("item5").GetComponent<ScaleBtnEffect12>());
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("item5").GetComponent<DDrag>());

                        GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                        GameObject.Find("item5").transform.localPosition = new Vector2(.5983245f, -1.376348f);
                    }
                }
            }
        }


        // Scene 6 drops: tool1, tool2 and needle each end their drag inside BG, hide indication
        // and tween in world space at constant speed to a fixed point, taking 0.7 seconds for the
        // tools and 1 second for needle.
        if (Application.loadedLevel == 6)
        {

            if (gameObject.transform.name == "tool1")
            {
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
                        
                        GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        // looptype none makes the tween run once; the targets for tool1 and tool2
                        // differ only by 0.1 in x.
                        iTween.MoveTo(GameObject.Find("tool1"), iTween.Hash("x", .506614f, "y", 1.485463f, "time", .7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                    }
                }
            }
            else if (gameObject.transform.name == "tool2")
            {
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
                        
                        GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        iTween.MoveTo(GameObject.Find("tool2"), iTween.Hash("x", .606614f, "y", 1.485463f, "time", .7f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                    }
                }
            }
            else if (gameObject.transform.name == "needle")
            {
                float xPos = curPosition.x;
                Bounds cube1Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                if (xPos > cube1Bounds.min.x && xPos < cube1Bounds.max.x)
                {
                    float yPos = curPosition.y;
                    Bounds cube2Bounds = GameObject.Find("BG").GetComponent<Renderer>().bounds;
                    if (yPos > cube2Bounds.min.y && yPos < cube2Bounds.max.y)
                    {
                        Destroy(GameObject.Find("needle").GetComponent<DDrag>());
                        GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        iTween.MoveTo(GameObject.Find("needle"), iTween.Hash("x", 1.38459f, "y", -1.08618f, "time", 1f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                    }
                }
            }
        }



        // Raised once per drag frame, after the move and region checks, even in the frame where a
        // branch destroyed this component or its object, because Destroy takes effect at frame
        // end.
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    /// <summary>
    /// Called on release after a press on this collider, and only while this DDrag and its object
    /// still exist, so any object whose drag ended by destroying DDrag keeps its dropped position.
    /// The method restores the press position first, then stops or restores press-time effects per
    /// scene.
    /// </summary>
    void OnMouseUp()
    {
        Vector3 moving_pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(moving_pos) + offset;
        // Returns the object to where the press began, with z set to 0 by the Vector2 conversion.
        // Example: pressed at (2, 1) and dragged to (4, -1); outside scene 8 it ends at (2, 1),
        // while in scene 8 the next lines leave it at (4, -1).
        gameObject.transform.position = setPosOnUP;

        if (Application.loadedLevel == 8)
        {
            gameObject.transform.position = new Vector2(curPosition.x, curPosition.y);

        }
        // Stops the particle system that the drag may have started for each scene 2 tool, since
        // the drag handler only stops it on completion; tool7's system is named tool7particles in
        // lowercase.
        if (Application.loadedLevel == 2)
        {

            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("tool1particles").GetComponent<ParticleSystem>().Stop();
            }
            if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("tool2Particles").GetComponent<ParticleSystem>().Stop();
            }
            if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("tool3Particles").GetComponent<ParticleSystem>().Stop();
            }
            if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("tool4Particles").GetComponent<ParticleSystem>().Stop();
            }
            if (gameObject.transform.name == "tool6")
            {
                GameObject.Find("tool6Particles").GetComponent<ParticleSystem>().Stop();
            }
            if (gameObject.transform.name == "tool7")
            {
                GameObject.Find("tool7particles").GetComponent<ParticleSystem>().Stop();
            }

        }
        // Restores the pulse removed on press, in any scene. A tool that still has one, as tool2,
        // tool3 and tool5 do outside scene 2 where no press removes it, gets no second copy.
        if (gameObject.transform.name == "tool1")
        {
            // No presence check is needed for tool1, because OnMouseDown removes its copy on every
            // press.
            GameObject.Find("tool1").AddComponent<ScaleBtnEffect12>();
        }
        if (gameObject.transform.name == "tool2" && GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>() == null)
        {
            GameObject.Find("tool2").AddComponent<ScaleBtnEffect12>();
        }
        if (gameObject.transform.name == "tool3" && GameObject.Find("tool3").GetComponent<ScaleBtnEffect12>() == null)
        {
            GameObject.Find("tool3").AddComponent<ScaleBtnEffect12>();
        }
        if (gameObject.transform.name == "tool5" && GameObject.Find("tool5").GetComponent<ScaleBtnEffect12>() == null)
        {
            GameObject.Find("tool5").AddComponent<ScaleBtnEffect12>();
        }

        // In scene 21, releasing tool3 swaps its sprite to tissue-paper, and releasing tool8 or
        // tool9 stops its tweens and removes its ScaleBtnEffect12; tool8 also stops its
        // tk2dSpriteAnimator.
        if (Application.loadedLevel == 21)
        {
            if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("tool3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tissue-paper"));
            }

            if (gameObject.transform.name == "tool8")
            {
                iTween.Stop(GameObject.Find("tool8"));
                Destroy(GameObject.Find("tool8").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("tool8").GetComponent<tk2dSpriteAnimator>().Stop();
            }
            if (gameObject.transform.name == "tool9")
            {
                iTween.Stop(GameObject.Find("tool9"));
                Destroy(GameObject.Find("tool9").GetComponent<ScaleBtnEffect12>());
            }

        }
        // Scene 31 release: item1, item2 and item3 go to sorting order 66, hide Hand and rotate
        // cover back to z 0 over one second after 0.1 seconds, whether or not they were dropped
        // anywhere.
        if (Application.loadedLevel == 31)
        {
            if (gameObject.transform.name == "item2")
            {
                GameObject.Find("item2").GetComponent<tk2dSprite>().SortingOrder = 66;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", .1f));

            }
            if (gameObject.transform.name == "item1")
            {
                GameObject.Find("item1").GetComponent<tk2dSprite>().SortingOrder = 66;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", .1f));

            }
            if (gameObject.transform.name == "item3")
            {
                GameObject.Find("item3").GetComponent<tk2dSprite>().SortingOrder = 66;
                // powder is put at 67, one above item3, so it draws over the item just released.
                GameObject.Find("powder").GetComponent<tk2dSprite>().SortingOrder = 67;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", .1f));

            }
            if (gameObject.transform.name == "spoon")
            {
                // spoon goes to 44 with powder at 46 above it; PickingSound here is a different
                // object name from pickingsound used on press.
                GameObject.Find("spoon").GetComponent<tk2dSprite>().SortingOrder = 44;
                GameObject.Find("powder").GetComponent<tk2dSprite>().SortingOrder = 46;

                GameObject.Find("Hand1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("PickingSound").GetComponent<AudioSource>().Play();
            }
        }
        // Scene 41 release reverses scene 4's press changes: the tool's arrow is shown again and
        // the guide it revealed is hidden.
        if (Application.loadedLevel == 41)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
        }

        // Scene 51 release hides the shared arrow for any of the four items, the reverse of scene
        // 5's press.
        if (Application.loadedLevel == 51)
        {
            if (gameObject.transform.name == "item6")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else if (gameObject.transform.name == "item2")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else if (gameObject.transform.name == "item4")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else if (gameObject.transform.name == "item5")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }

        }

        // Scene 61 release shows the arrow and hides indication for tool1 and tool2, the reverse
        // of scene 6's press; for tool3 and tool4 it writes the same hidden-arrow, shown-guide
        // values that the press uses.
        if (Application.loadedLevel == 61)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            else if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }

            else if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            else if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }

        }




        // Raised last, after the position restore and every per-scene release change.
        if (ActionUpEvent != null)
            ActionUpEvent();
    }

}
