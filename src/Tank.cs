/*
 * Runs two coroutines from Start: one moves the tank along a repeating three-leg iTween route, the
 * other spawns a Fire copy at Starting_Pos every few seconds. Entering a FireRange trigger halts
 * only the movement; firing continues.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tank : MonoBehaviour {

	public float time;
	public GameObject Fire;
	public GameObject Starting_Pos;
	void Start () {
		StartCoroutine (StartFire ());
		// Started by name so OnTriggerEnter can stop it with the same string.
		StartCoroutine ("TankMove");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag.Equals ("FireRange")) {
			print (other.gameObject.name);
			// Stops the tween currently running, if any, and the moves after it.
			iTween.Stop (gameObject);
			StopCoroutine ("TankMove");
		}
	}

	IEnumerator StartFire (){
		// Integer overload of Random.Range, so each wait is a whole 5 to 9 seconds.
		yield return new WaitForSeconds (Random.Range(5,10));
		GameObject g = Instantiate (Fire);
		g.transform.position = Starting_Pos.transform.position;
		StartCoroutine (StartFire ());
	}

	IEnumerator TankMove(){
		iTween.MoveTo (this.gameObject, iTween.Hash ("x",60, "Time",time, "EaseType",iTween.EaseType.linear));
		// Waits out the tween plus 1 to 4 extra seconds before the next leg.
		yield return new WaitForSeconds (time + Random.Range (1, 5));
		iTween.MoveTo (this.gameObject, iTween.Hash ("x", 0,"z",transform.position.z + 30, "Time", time, "EaseType", iTween.EaseType.linear));
		yield return new WaitForSeconds (time + Random.Range (1, 5));
		iTween.MoveTo (this.gameObject, iTween.Hash ("x", 60,"z",transform.position.z - 30, "Time", time, "EaseType", iTween.EaseType.linear));
		yield return new WaitForSeconds (time + Random.Range (1, 5));

		StartCoroutine ("TankMove");
	}


}
