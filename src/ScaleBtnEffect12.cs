using UnityEngine;

/// <summary>
/// The idle pulse that marks a tool or button as ready to use. Callers stop it with iTween.Stop and
/// remove it with Destroy.
/// </summary>
public class ScaleBtnEffect12 : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
