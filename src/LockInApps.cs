using UnityEngine;

public class LockInApps : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        print("Start");
        // Runs once per install; the isFirstTime flag stops later runs.
        if (!PlayerPrefsY.GetBool("isFirstTime", false))
        {
            PlayerPrefsY.SetBool("car2", true);
            PlayerPrefsY.SetBool("car3", true);
            PlayerPrefsY.SetBool("car4", true);
            // True marks a level locked; the game unlocks by writing false under the same key
            // through PlayerPrefsX.
            PlayerPrefsY.SetBool("level2", true);
            PlayerPrefsY.SetBool("level3", true);
            PlayerPrefsY.SetBool("level4", true);
            PlayerPrefsY.SetBool("level5", true);
            PlayerPrefsY.SetBool("level6", true);
            PlayerPrefsY.SetBool("level7", true);
            PlayerPrefsY.SetBool("level8", true);
            PlayerPrefsY.SetBool("level9", true);
            PlayerPrefsY.SetBool("level10", true);
            PlayerPrefsY.SetBool("level11", true);
            PlayerPrefsY.SetBool("level12", true);
            PlayerPrefsY.SetBool("level13", true);
            PlayerPrefsY.SetBool("level14", true);
            PlayerPrefsY.SetBool("level15", true);
            PlayerPrefsY.SetBool("level16", true);
            PlayerPrefsY.SetBool("level17", true);
            PlayerPrefsY.SetBool("level18", true);
            PlayerPrefsY.SetBool("level19", true);
            PlayerPrefsY.SetBool("level20", true);
            PlayerPrefsY.SetBool("removeAds", true);
            PlayerPrefsY.SetBool("isFirstTime", true);
            // Total levels is set to 50 although only 12 objectives exist.
            PlayerPrefs.SetInt("currentlevel", 1);
            PlayerPrefs.SetInt("totallevel", 50);
            print("Lock");
        }
    }
}
