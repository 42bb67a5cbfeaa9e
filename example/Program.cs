// The start: does the host's part of the main flow on the engine stand-in, pressing buttons and
// delivering triggers as the player and physics would, and prints what happens.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static System.Console;

// Register comes first so the callback is in place before any LoadScene. First builds the opening
// scene directly, and the 0.1 s run (5 frames of 0.02 s) lets its behaviours Awake and Start.
Scenes.Register();
Scenes.First();
Engine.Run(0.1f);
WriteLine("== First run: saved locks");
WriteLine("level2 locked: " + PlayerPrefsX.GetBool("level2") + ", level20 locked: " + PlayerPrefsX.GetBool("level20")
          + ", car2 locked: " + PlayerPrefsX.GetBool("car2") + ", currentlevel " + PlayerPrefs.GetInt("currentlevel")
          + ", totallevel " + PlayerPrefs.GetInt("totallevel"));

// LoadScene only queues the name. The old roots are removed and Level_Selection is built at the
// end of the next Step, and the 0.5 s run (25 frames) provides it before the buttons are read.
SceneManager.LoadScene("Level_Selection");
Engine.Run(0.5f);
WriteLine("== " + Application.loadedLevelName + ": open levels" + OpenLevels());

WriteLine("== Play");
UnityEngine.Object.FindObjectOfType<Level_Selection>().Play();
WriteLine("Loading shown: " + GameObject.Find("Loading").activeSelf);
Engine.Run(0.1f);
GamePlay gamePlay = UnityEngine.Object.FindObjectOfType<GamePlay>();
WriteLine("== " + Application.loadedLevelName + " " + GameManager.Instance.selected_Level + ": \""
          + gamePlay.Txt_Objective.text.Replace("\n", "") + "\", time " + Text("Txt_Time") + " s, task " + Text("Txt_%"));

WriteLine("== Carrying the bricks into the area");
GameObject area = GameObject.Find("Brick_Area");
for (int i = 1; i <= 25; i++)
{
    GameObject brick = new GameObject("Brick" + i);
    brick.tag = "Brick";
    // Tagging the object, not the collider, is enough, because a component's tag reads its
    // GameObject's. Each brick gets 0.2 s (10 frames) before the next, so waits and Invokes on
    // scaled time can come due.
    area.SendMessage("OnTriggerEnter", brick.AddComponent<BoxCollider>());
    Engine.Run(0.2f);
}
WriteLine("task " + Text("Txt_%") + ", completion panel shown: " + gamePlay.Level_Complection.activeSelf
          + ", level2 locked: " + PlayerPrefsX.GetBool("level2", true) + ", reward: currency " + PlayerPrefs.GetInt("currency"));

WriteLine("== ReStart");
gamePlay.ReStart();
Engine.Run(0.5f);
WriteLine("interstitials shown: " + UnityEngine.Object.FindObjectOfType<InterstitialAdTest>().shown);
WriteLine("== " + Application.loadedLevelName + ": open levels" + OpenLevels());

// GameObject.Find skips inactive objects, so this throws a NullReferenceException if the named
// object is missing or hidden.
static string Text(string name)
{
    return GameObject.Find(name).GetComponent<Text>().text;
}

static string OpenLevels()
{
    string open = "";
    for (int i = 1; i <= 12; i++)
        if (GameObject.Find("Btn_" + i).GetComponent<Button>().interactable)
            open += " " + i;
    return open;
}
