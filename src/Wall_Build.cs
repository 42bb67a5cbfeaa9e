/*
 * Scales anything tagged Car that enters this trigger to z scale 2 over three seconds.
 */
using UnityEngine;

public class Wall_Build : MonoBehaviour {

	void Start () {
		
	}

	private void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag.Equals ("Car")) {
			iTween.ScaleTo (other.gameObject, iTween.Hash ("z", 2, "time", 3, "easetype", iTween.EaseType.linear));
		}
	}

}
