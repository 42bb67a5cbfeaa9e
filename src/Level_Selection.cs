/*
 * Drives the level-select screen: after Start it opens the buttons of levels whose stored lock key
 * is false, and a selected level number is passed to GameManager before the Level scene loads. A
 * key reads as locked when it was never stored, and level 1 is never checked, so it stays as the
 * scene sets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Level_Selection : MonoBehaviour {
    public GameObject Loading;
    /// <summary>
    /// Zero-based index of the level Play starts; -1 until Btn_Next runs 0.3 s after Start.
    /// </summary>
    int currentLevel = -1;
    // Use this for initialization
    void Start ()
    {

        StartCoroutine(Set_Scene());
        Invoke("Btn_Next", 0.3f);
	} 
	
	// Update is called once per frame
	void Update () {
        // Forces normal time every frame, undoing a timeScale of 0 carried over from a paused or
        // finished level.
        Time.timeScale = 1;
	}
    IEnumerator Set_Scene() 
    {
        yield return new WaitForSeconds(0);
        if (!PlayerPrefsX.GetBool("level2", true))
            lockCheck(2);
        if (!PlayerPrefsX.GetBool("level3", true))
            lockCheck(3);
        if (!PlayerPrefsX.GetBool("level4", true))
            lockCheck(4);
        if (!PlayerPrefsX.GetBool("level5", true))
            lockCheck(5);
        if (!PlayerPrefsX.GetBool("level6", true))
            lockCheck(6);
        if (!PlayerPrefsX.GetBool("level7", true))
            lockCheck(7);
        if (!PlayerPrefsX.GetBool("level8", true))
            lockCheck(8);
        if (!PlayerPrefsX.GetBool("level9", true))
            lockCheck(9);
        if (!PlayerPrefsX.GetBool("level10", true))
            lockCheck(10);

        if (!PlayerPrefsX.GetBool("level11", true))
            lockCheck(11);
        if (!PlayerPrefsX.GetBool("level12", true))
            lockCheck(12);
    }
        void lockCheck(int i) 
    {
        // Expects objects named Lock<i> and Btn_<i> in the scene; GameObject.Find returns only
        // active objects, so the lock must still be active here.
        GameObject.Find("Lock" + i).SetActive(false);
        GameObject.Find("Btn_" + (i)).GetComponent<Image>().enabled = true;
        GameObject.Find("Btn_" + (i)).GetComponent<Button>().interactable = true;
    }
    public void SelectLevel(int i)
    {   
        GameManager.Instance.selected_Level = i;
        Loading.SetActive(true);
        Application.LoadLevel("Level");
        print("Select_Level");
    }
    public void Goto_MainMenu()
    {
        AdManagerNew.Ads();
        Application.LoadLevel("MainMenu");
    }

    public void Play ()
    {
        SelectLevel(currentLevel+1);
    }
    public void Btn_Next()
    {
        // Moves to the next level only when it is open; level 1 has no key and is always open.
        if (currentLevel < 0 || !PlayerPrefsX.GetBool("level" + (currentLevel + 2), true))
            currentLevel++;
    }

}
