using UnityEngine;

public class CutScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        // The cut scene leaves for the main menu after 20 seconds unless Skip is called sooner.
        Invoke("Skip",20f);
	}

	// Update is called once per frame
	void Update () {
		
	}
    public void Skip()
    {
        Application.LoadLevel("MainMenu");
    }
}
