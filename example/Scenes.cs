// The host's part: builds each scene as the editor's scene would, objects named as the scripts look
// them up and fields set as the Inspector sets them. Art and prefabs are Resources placeholders.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // Builds Level_Selection and Level whenever the game loads them.
    public static void Register()
    {
        // The handler is assigned, not added, so a second Register replaces it. Engine calls it
        // after removing the old scene's unkept root objects, and any other scene name builds
        // nothing.
        SceneManager.sceneLoaded = name =>
        {
            if (name == "Level_Selection")
                LevelSelection();
            else if (name == "Level")
                Level();
        };
    }

    // The first scene: the ad managers that live for the whole run, and the first-run locks.
    public static void First()
    {
        // First is called directly rather than loaded, so loadedLevelName stays null until the
        // first LoadScene. Nothing here marks these objects kept, so they outlast later loads only
        // if a script calls DontDestroyOnLoad on them.
        GameObject ads = new GameObject("AdManager");
        ads.AddComponent<AdManagerNew>();
        ads.AddComponent<fbadManager>();
        ads.AddComponent<InterstitialAdTest>();
        ads.AddComponent<AdViewTest>();
        new GameObject("LockInApps").AddComponent<LockInApps>();
    }

    public static void LevelSelection()
    {
        Level_Selection selection = new GameObject("Level_Selection").AddComponent<Level_Selection>();
        GameObject canvas = new GameObject("Canvas");
        selection.Loading = Child(canvas, "Loading", false);
        // Only button 1 starts open, with its Image enabled and interactable; for i from 2 to 12
        // both are off and a child from Lock2 to Lock12 is added.
        for (int i = 1; i <= 12; i++)
        {
            GameObject button = Child(canvas, "Btn_" + i);
            button.AddComponent<Image>().enabled = i == 1;
            button.AddComponent<Button>().interactable = i == 1;
            if (i > 1)
                Child(button, "Lock" + i);
        }
    }

    // One scene holds the parts every level uses, the parking place, level 1's brick area, level
    // 2's mud bucket and level 3's dump truck; GamePlay adds the LevelN prefab.
    public static void Level()
    {
        GameObject canvas = new GameObject("Canvas");
        // Fields set after AddComponent still reach GamePlay before its Awake, which runs only on
        // the next Step.
        GamePlay gamePlay = new GameObject("GamePlay").AddComponent<GamePlay>();
        gamePlay.Environment = Resources.Load<GameObject>("Environment");
        gamePlay.Panel_Objective = Child(canvas, "Panel_Objective");
        gamePlay.Txt_Objective = Child(gamePlay.Panel_Objective, "Txt_Objective").AddComponent<Text>();
        // These panels start inactive, and GameObject.Find skips inactive objects, so scripts can
        // reach them only through these fields.
        gamePlay.Pause_panal = Child(canvas, "Pause_panal", false);
        gamePlay.Level_Faild = Child(canvas, "Level_Faild", false);
        gamePlay.Level_Complection = Child(canvas, "Level_Complection", false);
        Child(gamePlay.Level_Complection, "Currency");
        gamePlay.Red_Bar = Child(canvas, "Red_Bar", false);
        gamePlay.Red_Bar.AddComponent<Image>().fillAmount = 0;
        gamePlay.Btn_Unloading = Child(canvas, "Btn_Unloading", false);
        // These stay active and unreferenced because they are looked up by name; Program's Text
        // helper reads Txt_Time and Txt_% this way.
        Child(canvas, "Txt_Time").AddComponent<Text>();
        Child(canvas, "Img_Task").AddComponent<Image>();
        Child(canvas, "Txt_%").AddComponent<Text>();
        Child(canvas, "Btn_Sound").AddComponent<Image>();
        Child(canvas, "Btn_Arrow").AddComponent<Image>();
        Child(canvas, "BG_GameControl").AddComponent<Animator>();
        new GameObject("RCCCanvas").AddComponent<Canvas>();
        gamePlay.Water = new GameObject("Water");
        gamePlay.Water.SetActive(false);
        gamePlay.Orbit_Camera = new GameObject("Orbit_Camera");
        gamePlay.Orbit_Camera.AddComponent<OrbitCamera>();
        gamePlay.Orbit_Camera.SetActive(false);
        new GameObject("Unloading_Cam").AddComponent<Camera>().enabled = false;
        new GameObject("Door_Open_Cam").AddComponent<Camera>().enabled = false;
        new GameObject("BG_Sound").AddComponent<AudioSource>();
        new GameObject("Car_Sound").AddComponent<AudioSource>();
        new GameObject("Falling rocks sound effect").AddComponent<AudioSource>();

        GameObject car = new GameObject("Car");
        car.tag = "Car";
        car.AddComponent<Rigidbody>();
        car.AddComponent<Car>();
        // i = 0 to 2 give the active Wheel0 to Wheel2, and i = 3 gives the inactive Obj_Plan_Load.
        for (int i = 0; i < 4; i++)
            Child(car, i == 3 ? "Obj_Plan_Load" : "Wheel" + i, i != 3);
        Child(car, "Tractor_Pull").AddComponent<MeshRenderer>().enabled = false;

        GameObject area = new GameObject("Parking_Area");
        area.tag = "Parking_Area";
        area.AddComponent<SpriteRenderer>();
        Child(area, "P1").AddComponent<BoxCollider>();
        Child(area, "P2").AddComponent<BoxCollider>();
        new GameObject("End_Point");
        Child(new GameObject("End_Points"), "Passenger_Drop", false);

        // Program finds this object by name and sends OnTriggerEnter to it, and SendMessage passes
        // that on to Brick_Counter.
        new GameObject("Brick_Area").AddComponent<Brick_Counter>();

        GameObject bucket = new GameObject("Bucket");
        bucket.AddComponent<MeshRenderer>().enabled = false;
        // Crane_Arm is a separate root, not the bucket's child, so removing the bucket leaves it
        // in place.
        bucket.AddComponent<Crain_Stone>().Target_Obj = new GameObject("Crane_Arm");
        Child(bucket, "Mud_Particles").AddComponent<ParticleSystem>();

        new GameObject("Terrain");
        new GameObject("dumpTruck_Back");
        new GameObject("dumpTruck_Body");
        new GameObject("TopCollider").transform.position = new Vector3(0, 0, 5);
    }

    public static GameObject Child(GameObject parent, string name, bool active = true)
    {
        // The child is active by default, but activeInHierarchy also follows the parent, so a
        // child of an inactive panel stays hidden from Find even with its own flag set.
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }
}
