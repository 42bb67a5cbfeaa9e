/*
 * Seeds PlayerPrefs on the first run only, guarded by isFirstTime: car keys 2 to 4 and level keys
 * 2 to 20 start as true, which Level_Selection treats as locked, and the current and total level
 * counters are initialised.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        print("Start");
        // A missing isFirstTime reads as false, so the block runs until the flag is stored at its
        // end; level 1 gets no key here.
        if (!PlayerPrefsX.GetBool("isFirstTime", false))
        {
            PlayerPrefsX.SetBool("car2", true);
            PlayerPrefsX.SetBool("car3", true);
            PlayerPrefsX.SetBool("car4", true);
            PlayerPrefsX.SetBool("level2", true);
            PlayerPrefsX.SetBool("level3", true);
            PlayerPrefsX.SetBool("level4", true);
            PlayerPrefsX.SetBool("level5", true);
            PlayerPrefsX.SetBool("level6", true);
            PlayerPrefsX.SetBool("level7", true);
            PlayerPrefsX.SetBool("level8", true);
            PlayerPrefsX.SetBool("level9", true);
            PlayerPrefsX.SetBool("level10", true);
            PlayerPrefsX.SetBool("level11", true);
            PlayerPrefsX.SetBool("level12", true);
            PlayerPrefsX.SetBool("level13", true);
            PlayerPrefsX.SetBool("level14", true);
            PlayerPrefsX.SetBool("level15", true);
            PlayerPrefsX.SetBool("level16", true);
            PlayerPrefsX.SetBool("level17", true);
            PlayerPrefsX.SetBool("level18", true);
            PlayerPrefsX.SetBool("level19", true);
            PlayerPrefsX.SetBool("level20", true);
            PlayerPrefsX.SetBool("removeAds", true);
            PlayerPrefsX.SetBool("isFirstTime", true);
            PlayerPrefs.SetInt("currentlevel", 1);
            PlayerPrefs.SetInt("totallevel", 50);
            print("Lock");
        }
    }
}
