/*
 * Sorts colliders entering its trigger by their root object's tag, separating vehicles from
 * farmers.
 */
using UnityEngine;

public class Water : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other){
		if(other.transform.root.tag!="Vehicle"){
			if(other.transform.root.tag=="Farmer")
			{

			}
		}
	}

}
