/*
 * Runs one level: Awake loads the prefab Level<n> from Resources for GameManager's selected level
 * and sets the objective text and time limit, and the rest serves UI buttons and shared level
 * flow. The gamestop flag is the single pause switch: Update maps it onto Time.timeScale every
 * frame, so the failure, completion and pause panels all freeze the game by setting it. Other
 * scripts finish a level through Level_Complection, gamestop and the CurrencyUpdate coroutine, and
 * the car reports parking through Parking_Bar_On and Parking_Bar_Off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class GamePlay : MonoBehaviour
{
    /// <summary>
    /// Scene references set in the Inspector; Level_Faild and Level_Complection are also activated
    /// directly by Car, Brick_Counter and Crain_Stone.
    /// </summary>
    public GameObject  Car, Pause_panal,Level_Faild,Level_Complection,Red_Bar,Water;
    private GameObject Ending_Points;
    private GameObject RCCMainCamera;
    public GameObject Environment;
    public static int Counter;
    public bool gamestop;
    public Material carColor;
    public Text Txt_Objective;
    public GameObject Panel_Objective;
    public GameObject Btn_Unloading;
    public GameObject Orbit_Camera;
    //Game Setting
    bool Show_Controll;

    /// <summary>
    /// Seconds allowed for the level; Awake raises it to 200 or 250 for later levels before Start
    /// begins counting.
    /// </summary>
    public int level_time = 100;

    void Awake()
    {
        print(PlayerPrefs.GetInt("currentlevel"));
        Instantiate(Resources.Load<GameObject>("Level" + GameManager.Instance.selected_Level));
        Instantiate(Environment);
        // Levels outside 1 to 12 keep the default text and time limit.
        switch (GameManager.Instance.selected_Level)
        {
            case 1:
                Txt_Objective.text = "Attach the bricks carrier with \ntractor and move the bricks to\n the highlighted area";
                GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = false;
                break;
            case 2:
                Txt_Objective.text = "Dig the mud and pour it\n in the nearby dump truck";
                break;
            case 3:
                GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = false;
                Txt_Objective.text = "Transport the sand stones\n carefully";
                break;
            case 4:
                Txt_Objective.text = "Place the metal bars for\n futher process";
                GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = false;
                break;
            case 5:
                Txt_Objective.text = "Drive the Loader tanker \n to the destined point";

                GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = false;
                level_time = 200;
                break;
            case 6:
                Txt_Objective.text = "Let's place the cement bars\n to the highlighted area";
                level_time = 200;
                break;
            case 7:
                Txt_Objective.text = "Now place the metal bars for\n further construction";
                level_time = 200;
                break;
            case 8:
                Txt_Objective.text = "Transport the cement bars\n to the destined point";
                GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = false;
                level_time = 200;
                break;
            case 9:
                Txt_Objective.text = "Place more cement bars to\n carry on the process";
                level_time = 200;
                break;
            case 10:
                Txt_Objective.text = "Drive the cement tanker \n to the destined point";
                GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = false;
                level_time = 250;
                break;
            case 11:
                Txt_Objective.text = "Pour the cement with the\n help cement container";
                level_time = 250;
                break;
            case 12:
                Txt_Objective.text = "Park the container\n to the end point";
                GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = false;
                level_time = 250;
                break;

        }
    }
    // Use this for initialization
    void Start()
    {
        // Invoke and WaitForSeconds run on scaled time, so both the objective timer and the
        // countdown halt while gamestop holds timeScale at 0.
        Invoke("ObjectiveOff", 5f);
        StartCoroutine(Time_Counter());
    }
    // Update is called once per frame
    void Update()
    {
        if (gamestop) 
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    public void ReSume()
    {
        Pause_panal.SetActive(false);
        gamestop = false;
        print("Resume");
    }

    public void ReStart()
    {
        AdManagerNew.VideoAds();
        gamestop = false;
        // Returns to level selection rather than reloading this level; Level_Selection's Update
        // also forces timeScale back to 1.
        Application.LoadLevel("Level_Selection");
    }

    public void Exit()
    {
        AdManagerNew.VideoAds();
        gamestop = false;
        Application.LoadLevel("MainMenu");
        print("Exit");
    }
    public void Show_Pause_panal()
    {
        Pause_panal.SetActive(true);
        gamestop = true;
    }
    /// <summary>
    /// Restarts itself once per second instead of looping; with level_time = 100 the label shows
    /// 100, 99 and down to 1, and the failure panel appears when the next decrement reaches 0.
    /// </summary>
    public IEnumerator Time_Counter() 
    {
        GameObject.Find("Txt_Time").GetComponent<Text>().text = "" + level_time;

        yield return new WaitForSeconds(1f);
        level_time = level_time - 1;
        if (level_time > 0)
        {
            StartCoroutine(Time_Counter());
        }
        else 
        {
            Level_Faild.SetActive(true);
            gamestop = true;
        }
        
    }
    public void Parking_Bar_On() 
    {
        Red_Bar.SetActive(true);
        // Started by name so that Parking_Bar_Off can stop it with StopCoroutine using the same
        // string; Unity's string-based stop only finds coroutines started by string.
        StartCoroutine("Fill_Effect");
    }
    public void Parking_Bar_Off()
    {
        Red_Bar.SetActive(false);
        StopCoroutine("Fill_Effect");
    }
    /// <summary>
    /// Fills the bar in ten steps of 0.1 about a tenth of a second apart, then freezes the
    /// Car-tagged rigidbody; level 3 waits for the unloading button and retags Terrain, and every
    /// other level completes at once.
    /// </summary>
    IEnumerator Fill_Effect() 
    {
        float amount = 0.1f;
        for (int i = 0; i < 10; i++)
        {
            Red_Bar.GetComponent<Image>().fillAmount = amount;
            yield return new WaitForSeconds(0.1f);
            amount += 0.1f;
        }
        Red_Bar.GetComponent<Image>().fillAmount = 1;
        Red_Bar.SetActive(false);
        Red_Bar.GetComponent<Image>().fillAmount = 0;
        GameObject.FindWithTag("Car").GetComponent<Rigidbody>().isKinematic = true;
        if (GameManager.Instance.selected_Level == 3)
        {
            Btn_Unloading.SetActive(true);
            GameObject.Find("Terrain").tag = "mainmenu";
        }
        else 
        {
            StartCoroutine("LevelComplete");
        }
        
    }
    public void Sound_On_Off()
    {
        if (PlayerPrefsX.GetBool("sound"))
        {
            PlayerPrefsX.SetBool("sound", false);
            GameObject.Find("BG_Sound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Btn_Sound").GetComponent<Image>().sprite = Resources.Load<Sprite>("off");
        }
        else
        {
            // Turning sound on advances to the next background clip, cycling BG_Sound1 to
            // BG_Sound7: from 7 the counter hits 8 and wraps to 1, and from the initial 0 it
            // starts at 1.
            GameManager.Instance.sound_Num++;
            if (GameManager.Instance.sound_Num == 8)
                GameManager.Instance.sound_Num = 1;
            GameObject.Find("BG_Sound").GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("BG_Sound" + GameManager.Instance.sound_Num);
            PlayerPrefsX.SetBool("sound", true);
            GameObject.Find("BG_Sound").GetComponent<AudioSource>().Play();
            GameObject.Find("Btn_Sound").GetComponent<Image>().sprite = Resources.Load<Sprite>("on");
        }
    }
    public void Car_Sound() 
    {
        // The horn index advances on every press, even while a horn is still playing, but the clip
        // is only swapped and played when the source is idle; indices cycle 1 to 4.
        GameManager.Instance.horn_Num++;
        if (GameManager.Instance.horn_Num == 5)
            GameManager.Instance.horn_Num = 1;
        if (!GameObject.Find("Car_Sound").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Car_Sound").GetComponent<AudioSource>().clip = Resources.Load<AudioClip>("Car-horn" + GameManager.Instance.horn_Num);
            GameObject.Find("Car_Sound").GetComponent<AudioSource>().Play();
        }
    }
    public void Game_Controll()
    {
        // Show_Controll flips on each call and picks the animator state and arrow sprite for the
        // new side.
        if (Show_Controll)
        {
            Show_Controll = false;
            GameObject.Find("BG_GameControl").GetComponent<Animator>().Play("On");
            GameObject.Find("Btn_Arrow").GetComponent<Image>().sprite = Resources.Load<Sprite>("LeftOut");
        }
        else
        {
            Show_Controll = true;
            GameObject.Find("BG_GameControl").GetComponent<Animator>().Play("Off");
            GameObject.Find("Btn_Arrow").GetComponent<Image>().sprite = Resources.Load<Sprite>("RightOut");
        }
    }
    public void ObjectiveOff() 
    {
        Panel_Objective.SetActive(false);
    }
    public void ObjectiveOn() 
    {
        Panel_Objective.SetActive(true);
        // Hides the panel again after five seconds, matching the timer set in Start.
        Invoke("ObjectiveOff", 5f);
    }
   /// <summary>
   /// Rewards Random.Range(5, 11), an int from 5 to 10, times the level times 10; level 3 with a
   /// roll of 7 adds 210. The amount is saved before the pulse animation's waits.
   /// </summary>
   IEnumerator CurrencyUpdate() 
    {
        int Cash = PlayerPrefs.GetInt("currency");
        Cash+= (Random.Range(5, 11)) * GameManager.Instance.selected_Level*10;
        iTween.PunchScale(GameObject.Find("Currency"), iTween.Hash("x", 0.3, "y", 0.3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 1));
        PlayerPrefs.SetInt("currency",Cash );
        yield return new WaitForSeconds(1f);
        iTween.Stop(GameObject.Find("Currency"));
        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(GameObject.Find("Currency"), iTween.Hash("x", 1, "y", 1, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.none, "time", 0));
    }
    public void StartUnloading()
    {
        StartCoroutine("Unloading");
    }
    /// <summary>
    /// Tips the dump truck in stages timed by the waits: the back rotates to -100 on x over 4 s,
    /// the body to -70 over 5 s, then TopCollider moves to z 0 over 2 s, before the same finish as
    /// LevelComplete.
    /// </summary>
    IEnumerator Unloading() 
    {
        Red_Bar.GetComponent<Image>().enabled = false;
        Btn_Unloading.SetActive(false);
        GameObject.Find("Falling rocks sound effect").GetComponent<AudioSource>().Play();
        GameObject.Find("Unloading_Cam").GetComponent<Camera>().enabled = true;
        iTween.RotateTo(GameObject.Find("dumpTruck_Back"), iTween.Hash("x",-100, "time", 4, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(5);
        iTween.RotateTo(GameObject.Find("dumpTruck_Body"), iTween.Hash("x", -70, "time", 5, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(5);
        iTween.MoveTo(GameObject.Find("TopCollider"), iTween.Hash("z", 0, "time", 2, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2);

        Orbit_Camera.GetComponent<OrbitCamera>().target = GameObject.Find("End_Point").transform;
        Orbit_Camera.SetActive(true);
        yield return new WaitForSeconds(5);
        // Setting level<n+1> to false is what Level_Selection reads as unlocked.
        PlayerPrefsX.SetBool("level" + (GameManager.Instance.selected_Level + 1), false);
        Level_Complection.SetActive(true);
        gamestop = true;
        StartCoroutine(CurrencyUpdate());
    }
    IEnumerator LevelComplete()
    {
        // Shows the orbit camera around End_Point for five seconds before the completion panel,
        // next-level unlock and currency reward.
        Orbit_Camera.GetComponent<OrbitCamera>().target = GameObject.Find("End_Point").transform;
        Orbit_Camera.SetActive(true);
        yield return new WaitForSeconds(5);
        PlayerPrefsX.SetBool("level" + (GameManager.Instance.selected_Level + 1), false);
        Level_Complection.SetActive(true);
        gamestop = true;
        StartCoroutine(CurrencyUpdate());
    }
}
