/*
 * Starts a looping punch-scale tween on its game object, choosing the x axis, the y axis or both
 * by which scale fields are positive.
 */
using UnityEngine;

public class punchScaleEffect : MonoBehaviour {
	public float scaleX=0.3f;
	public float scaleY=0.3f;
	public float time=1.5f;
	void Start () {
		// With neither scale above zero, no tween starts; x 0.3 with y 0 punches only x.
		if (scaleX>0 && scaleY<=0) {
			iTween.PunchScale (gameObject, iTween.Hash ("x", scaleX, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));

		} else if (scaleY>0 && scaleX<=0) {
			iTween.PunchScale (gameObject, iTween.Hash ("y", scaleY, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));

		} else if (scaleY>0 && scaleX>0) {
			iTween.PunchScale (gameObject, iTween.Hash ("x", scaleX,"y", scaleY, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", time));

		}



	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
