/*
 * Rotates its game object with iTween after a delay, both at start and each time
 * StartAgainRotation is called. Every tween setting comes from the inspector fields.
 */
using UnityEngine;
using System.Collections;

public class RotatoryLoop : MonoBehaviour {
	public string angleAxis=string.Empty;
	public float angle;
	public float time;
	public float speed;
	public float Delay;
	public iTween.EaseType easeType;
	public iTween.LoopType loopType;
	// Use this for initialization
	void Start () {
	StartCoroutine(rotationEffect());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//rotates the gameobject
	IEnumerator rotationEffect(){
		yield return new WaitForSeconds(Delay);
		// angleAxis becomes the hash key that angle is paired with.
		iTween.RotateTo (gameObject, iTween.Hash (angleAxis, angle, "speed", speed, "time", time, "easeType", easeType, "loopType", loopType));
	}
	public void StartAgainRotation(){
		StartCoroutine (rotationEffect ());
	}
}
