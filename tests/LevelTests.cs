/*
 * Loads the Level scene for chosen levels through Host.Level and plays out the level rules by
 * sending trigger and collision messages straight to the car, markers and areas, then advancing
 * time. Results are read from GamePlay's panels, Time.timeScale, PlayerPrefs and objects found by
 * name. Time-based checks bracket each deadline with one run just short of it and one just past
 * it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Fact]
    public void LevelStartFollowsTheSelectedLevel()
    {
        // Level 5 brings its own prefab, an objective text and a 200 s limit, and keeps the RCC
        // canvas hidden.
        GamePlay gamePlay = Host.Level(5);
        Assert.NotNull(GameObject.Find("Level5(Clone)"));
        Assert.NotNull(GameObject.Find("Environment(Clone)"));
        Assert.StartsWith("Drive the Loader tanker", gamePlay.Txt_Objective.text);
        Assert.Equal(200, gamePlay.level_time);
        Assert.False(GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled);
        Engine.Run(5);
        Assert.False(gamePlay.Panel_Objective.activeSelf);
        // ObjectiveOn shows the panel again for 5 s: it is still up at 4.9 s and gone at 5.1 s.
        gamePlay.ObjectiveOn();
        Engine.Run(4.9f);
        Assert.True(gamePlay.Panel_Objective.activeSelf);
        Engine.Run(0.2f);
        Assert.False(gamePlay.Panel_Objective.activeSelf);

        // Host.Level resets the engine, so level 13 starts fresh with a 100 s limit, no objective
        // text and the RCC canvas shown.
        gamePlay = Host.Level(13);
        Assert.Equal(100, gamePlay.level_time);
        Assert.Null(gamePlay.Txt_Objective.text);
        Assert.True(GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled);
    }

    [Fact]
    public void CountdownFallsEachSecondHoldsWhilePausedAndFailsAtZero()
    {
        GamePlay gamePlay = Host.Level(13);
        Text time = GameObject.Find("Txt_Time").GetComponent<Text>();
        Assert.Equal("100", time.text);
        Engine.Run(1);
        Assert.Equal("99", time.text);
        gamePlay.Show_Pause_panal();
        Engine.Run(3);
        Assert.Equal("99", time.text);
        gamePlay.ReSume();
        // Setting level_time to 2 after resuming shortens the countdown, so 2.1 s reach zero, show
        // the failed panel and stop time.
        gamePlay.level_time = 2;
        Engine.Run(2.1f);
        Assert.True(gamePlay.Level_Faild.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseStopsTimeAndRestartAndExitAskForAVideoAd()
    {
        GamePlay gamePlay = Host.Level(1);
        Scenes.First();
        gamePlay.Show_Pause_panal();
        Engine.Step(0.02f);
        Assert.True(gamePlay.Pause_panal.activeSelf);
        Assert.Equal(0, Time.timeScale);
        gamePlay.ReSume();
        Engine.Step(0.02f);
        Assert.Equal(1, Time.timeScale);

        GameManager.Instance.AdsCount = 0;
        // With AdsCount at 0, restarting shows one interstitial and goes to Level_Selection.
        gamePlay.ReStart();
        Engine.Step(0.02f);
        Assert.Equal(1, Object.FindObjectOfType<InterstitialAdTest>().shown);
        Assert.Equal("Level_Selection", Application.loadedLevelName);

        SceneManager.LoadScene("Level");
        Engine.Run(0.1f);
        // Exit uses up the ready video, leaves AdsCount at 1 and loads MainMenu.
        Advertisement.videoReady = true;
        Object.FindObjectOfType<GamePlay>().Exit();
        Engine.Step(0.02f);
        Assert.False(Advertisement.IsReady());
        Assert.Equal(1, GameManager.Instance.AdsCount);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    // The completion panel shows, level n + 1 is unlocked and a reward of 50n to 100n is paid.
    static void AssertCompleted(GamePlay gamePlay, int n)
    {
        Assert.True(gamePlay.Level_Complection.activeSelf);
        // GetBool defaults to true here, so a missing key fails too: the next level's key must
        // exist and hold false. For level 4 the reward must lie between 200 and 400.
        Assert.False(PlayerPrefsX.GetBool("level" + (n + 1), true));
        Assert.InRange(PlayerPrefs.GetInt("currency"), 50 * n, 100 * n);
    }

    static void Park(GameObject car, string marker)
    {
        // Hands the car the marker's own BoxCollider as the one it is staying in.
        car.SendMessage("OnTriggerStay", GameObject.Find(marker).GetComponent<BoxCollider>());
    }

    [Fact]
    public void ParkingOnBothMarkersCompletesTheLevelAndLeavingCancels()
    {
        GamePlay gamePlay = Host.Level(4);
        GameObject car = GameObject.FindWithTag("Car");
        Material area = GameObject.Find("Parking_Area").GetComponent<SpriteRenderer>().material;
        // One marker turns the area yellow; both turn it green and show the red bar.
        Park(car, "P1");
        Assert.Equal(Color.yellow, area.color);
        Park(car, "P2");
        Assert.Equal(Color.green, area.color);
        Assert.True(gamePlay.Red_Bar.activeSelf);
        Engine.Run(0.5f);
        // Leaving P2 after 0.5 s hides the bar, and 7 s later the car is still free and the level
        // not won.
        car.SendMessage("OnTriggerExit", GameObject.Find("P2").GetComponent<BoxCollider>());
        Assert.False(gamePlay.Red_Bar.activeSelf);
        Engine.Run(7);
        Assert.False(car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(gamePlay.Level_Complection.activeSelf);

        // Only P2 is sent again, so the earlier stay on P1 must still count; 1.2 s later the car
        // is held kinematic and the camera targets End_Point.
        Park(car, "P2");
        Engine.Run(1.2f);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.Same(GameObject.Find("End_Point").transform, gamePlay.Orbit_Camera.GetComponent<OrbitCamera>().target);
        Assert.False(gamePlay.Level_Complection.activeSelf);
        // The completion panel follows 5 s later, with time stopped and the Currency object's x
        // scale above 1.
        Engine.Run(5);
        AssertCompleted(gamePlay, 4);
        Assert.Equal(0, Time.timeScale);
        Assert.True(GameObject.Find("Currency").transform.localScale.x > 1);
    }

    [Fact]
    public void UnloadingTipsTheDumpTruckBeforeCompletion()
    {
        GamePlay gamePlay = Host.Level(3);
        GameObject car = GameObject.FindWithTag("Car");
        Park(car, "P1");
        Park(car, "P2");
        Engine.Run(1.2f);
        Assert.True(gamePlay.Btn_Unloading.activeSelf);
        Assert.Equal("mainmenu", GameObject.Find("Terrain").tag);
        gamePlay.StartUnloading();
        // 12.5 s after unloading starts, the truck back and body are at -100 and -70 degrees on x
        // and TopCollider is at z 0. The level completes only 5 s later.
        Engine.Run(12.5f);
        Assert.Equal(-100, GameObject.Find("dumpTruck_Back").transform.localEulerAngles.x, 3);
        Assert.Equal(-70, GameObject.Find("dumpTruck_Body").transform.localEulerAngles.x, 3);
        Assert.Equal(0, GameObject.Find("TopCollider").transform.position.z, 3);
        Assert.True(gamePlay.Orbit_Camera.activeSelf);
        Assert.False(gamePlay.Level_Complection.activeSelf);
        Engine.Run(5);
        AssertCompleted(gamePlay, 3);
    }

    [Fact]
    public void CarPickupsAndHazardsByTagAndName()
    {
        GamePlay gamePlay = Host.Level(6);
        GameObject car = GameObject.FindWithTag("Car");
        // Water fails the level and shows the water panel, and the pickups that follow still act
        // on the same car.
        car.SendMessage("OnTriggerEnter", Host.Thing("Lake", "Water"));
        Assert.True(gamePlay.Level_Faild.activeSelf && gamePlay.Water.activeSelf);

        Collider cash = Host.Thing("Coin", "Cash");
        car.SendMessage("OnTriggerEnter", cash);
        Assert.Equal(20, PlayerPrefs.GetInt("currency"));
        Assert.False(cash.gameObject.activeSelf);

        Collider health = Host.Thing("Kit", "Health");
        // At full health the kit stays; at 0.5 it restores health to 1 and is hidden.
        car.SendMessage("OnTriggerEnter", health);
        Assert.True(health.gameObject.activeSelf);
        car.GetComponent<Car>().health = 0.5f;
        car.SendMessage("OnTriggerEnter", health);
        Assert.Equal(1, car.GetComponent<Car>().health);
        Assert.False(health.gameObject.activeSelf);

        car.SendMessage("OnTriggerEnter", Host.Thing("Obj_plan"));
        Assert.True(car.transform.GetChild(3).gameObject.activeSelf);

        car.GetComponent<Rigidbody>().isKinematic = true;
        // A passenger entered while the car is kinematic is destroyed, frees the car and shows the
        // first end point.
        car.SendMessage("OnTriggerEnter", Host.Thing("Passenger"));
        Assert.Null(GameObject.Find("Passenger"));
        Assert.False(car.GetComponent<Rigidbody>().isKinematic);
        Assert.True(GameObject.Find("End_Points").transform.GetChild(0).gameObject.activeSelf);

        Collider wall = Host.Thing("Wall", "Wall");
        car.SendMessage("OnTriggerEnter", wall);
        // Midway the wall's z scale is only checked to lie between 1.4 and 1.6; after 3.1 s it
        // must be 2.
        Engine.Run(1.5f);
        Assert.InRange(wall.transform.localScale.z, 1.4f, 1.6f);
        Engine.Run(1.6f);
        Assert.Equal(2, wall.transform.localScale.z, 3);

        car.SendMessage("OnCollisionEnter", new Collision(new GameObject("Pull")));
        Assert.True(GameObject.Find("Tractor_Pull").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void HittingALayerEightObstacleFailsTheLevelThreeSecondsLater()
    {
        GamePlay gamePlay = Host.Level(6);
        GameObject car = GameObject.FindWithTag("Car");
        GameObject obstacle = new GameObject("Barrier");
        obstacle.layer = 8;
        Material paint = obstacle.AddComponent<MeshRenderer>().material;
        // A layer 8 object shows the door camera, turns the obstacle red, mutes audio and holds
        // the car. Failure follows 3 s later, bracketed at 2.9 s and 3.1 s.
        car.SendMessage("OnCollisionEnter", new Collision(obstacle));
        Assert.True(GameObject.Find("Door_Open_Cam").GetComponent<Camera>().enabled);
        Assert.Equal(Color.red, paint.color);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Engine.Run(2.9f);
        Assert.False(gamePlay.Level_Faild.activeSelf);
        Engine.Run(0.2f);
        Assert.True(gamePlay.Level_Faild.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TwentyFiveBricksCompleteTheLevel()
    {
        GamePlay gamePlay = Host.Level(1);
        GameObject area = GameObject.Find("Brick_Area");
        Collider brick = Host.Thing("Brick", "Brick");
        // The same brick entering twice counts once: 1 of 25 gives 4% and a fill of 0.04.
        area.SendMessage("OnTriggerEnter", brick);
        area.SendMessage("OnTriggerEnter", brick);
        Assert.Equal("4%", GameObject.Find("Txt_%").GetComponent<Text>().text);
        Assert.Equal(0.04f, GameObject.Find("Img_Task").GetComponent<Image>().fillAmount);
        // 23 new bricks bring the count to 24, one short; the 25th completes the level.
        for (int i = 0; i < 23; i++)
            area.SendMessage("OnTriggerEnter", Host.Thing("Brick", "Brick"));
        Assert.False(gamePlay.Level_Complection.activeSelf);
        area.SendMessage("OnTriggerEnter", Host.Thing("Brick", "Brick"));
        AssertCompleted(gamePlay, 1);
    }

    [Fact]
    public void FourLoadsOfMudCompleteTheLevel()
    {
        GamePlay gamePlay = Host.Level(2);
        GameObject bucket = GameObject.Find("Bucket");
        Transform arm = GameObject.Find("Crane_Arm").transform;
        Collider mud = Host.Thing("Mud", "Mud");
        // Each load uses a new truck whose hidden renderer marks the dump when enabled; the mud
        // collider is reused, and each load adds 25%.
        for (int load = 1; load <= 4; load++)
        {
            Collider truck = Host.Thing("Truck_Mud");
            MeshRenderer dumped = truck.gameObject.AddComponent<MeshRenderer>();
            dumped.enabled = false;
            arm.localEulerAngles = new Vector3(0, 0, 0);
            bucket.SendMessage("OnTriggerStay", mud);
            bucket.SendMessage("OnTriggerStay", truck);
            // With the arm at 30 degrees, touching mud and then the truck does not dump; bringing
            // the arm back to 0 over the truck does.
            arm.localEulerAngles = new Vector3(30, 0, 0);
            bucket.SendMessage("OnTriggerStay", mud);
            bucket.SendMessage("OnTriggerStay", truck);
            Assert.False(dumped.enabled);
            arm.localEulerAngles = new Vector3(0, 0, 0);
            bucket.SendMessage("OnTriggerStay", truck);
            Assert.True(dumped.enabled);
            Assert.Equal(load * 25 + "%", GameObject.Find("Txt_%").GetComponent<Text>().text);
        }
        // After the fourth load the camera targets End_Point, and the level completes 5 s later,
        // bracketed at 4.9 s and 5.1 s.
        Assert.Same(GameObject.Find("End_Point").transform, gamePlay.Orbit_Camera.GetComponent<OrbitCamera>().target);
        Engine.Run(4.9f);
        Assert.False(gamePlay.Level_Complection.activeSelf);
        Engine.Run(0.2f);
        AssertCompleted(gamePlay, 2);
    }
}
