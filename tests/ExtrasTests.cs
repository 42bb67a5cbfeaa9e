/*
 * Checks the ad managers, the sound, horn and control toggles, the cut scene timer, the tank and
 * its shells, and the colour, rotation, punch and wall effects by calling them directly. Each test
 * begins with Host.Start or Host.Level, which reset the shared engine. It then advances time with
 * Engine.Step or Engine.Run and reads results from objects found by name, tag or type, so each
 * check sees only what earlier calls and frames have done.
 */
using System.Collections.Generic;
using ChartboostSDK;
using Exploder;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ExtrasTests
{
    [Fact]
    public void AdsAlternateFacebookAndChartboostAndTheManagersStay()
    {
        Host.Start();
        GameManager.Instance.AdsCount = 0;
        Scenes.First();
        Engine.Step(0.02f);
        InterstitialAdTest facebook = Object.FindObjectOfType<InterstitialAdTest>();
        // The Chartboost count is taken as a baseline, so the checks below measure only what these
        // Ads calls add to it.
        int chartboost = Chartboost.shown;
        AdManagerNew.Ads();
        Assert.Equal(1, facebook.shown);
        // The second call leaves the Chartboost count unchanged; only after Load_FB_Interstitial
        // does a third call show Facebook again and a fourth raise Chartboost by one.
        AdManagerNew.Ads();
        Assert.Equal(chartboost, Chartboost.shown);
        AdManagerNew.Load_FB_Interstitial();
        AdManagerNew.Ads();
        Assert.Equal(2, facebook.shown);
        AdManagerNew.Ads();
        Assert.Equal(chartboost + 1, Chartboost.shown);

        Advertisement.videoReady = true;
        // With a video ready, the first call uses it up without raising AdsCount; the second, with
        // nothing ready, raises AdsCount from 0 to 1.
        AdManagerNew.VideoAds();
        Assert.False(Advertisement.IsReady());
        Assert.Equal(0, GameManager.Instance.AdsCount);
        AdManagerNew.VideoAds();
        Assert.Equal(1, GameManager.Instance.AdsCount);

        AdViewTest banner = Object.FindObjectOfType<AdViewTest>();
        AdManagerNew.Showbanner();
        AdManagerNew.BannaerPosition();
        Assert.True(banner.bannerShown);
        Assert.Equal(1, banner.positionChanges);
        AdManagerNew.DestroyBanner();
        Assert.False(banner.bannerShown);

        // After moving to MainMenu, both ad managers are still found, but no LockInApps object is.
        SceneManager.LoadScene("MainMenu");
        Engine.Step(0.02f);
        Assert.NotNull(Object.FindObjectOfType<AdManagerNew>());
        Assert.NotNull(Object.FindObjectOfType<fbadManager>());
        Assert.Null(GameObject.Find("LockInApps"));
    }

    [Fact]
    public void MusicHornAndControlsCycle()
    {
        GamePlay gamePlay = Host.Level(6);
        GameManager.Instance.sound_Num = 6;
        AudioSource music = GameObject.Find("BG_Sound").GetComponent<AudioSource>();
        Image soundButton = GameObject.Find("Btn_Sound").GetComponent<Image>();
        // With sound_Num at 6, the first press plays BG_Sound7 with the on sprite, the second
        // stops the music and clears the sound pref, and the third plays BG_Sound1.
        gamePlay.Sound_On_Off();
        Assert.Equal("BG_Sound7", music.clip.name);
        Assert.True(music.isPlaying && PlayerPrefsX.GetBool("sound"));
        Assert.Equal("on", soundButton.sprite.name);
        gamePlay.Sound_On_Off();
        Assert.False(music.isPlaying || PlayerPrefsX.GetBool("sound"));
        Assert.Equal("off", soundButton.sprite.name);
        gamePlay.Sound_On_Off();
        Assert.Equal("BG_Sound1", music.clip.name);

        GameManager.Instance.horn_Num = 4;
        AudioSource horn = GameObject.Find("Car_Sound").GetComponent<AudioSource>();
        // With horn_Num at 4, two presses in a row leave Car-horn1 loaded; the source is then
        // stopped, and the third press loads Car-horn3.
        gamePlay.Car_Sound();
        gamePlay.Car_Sound();
        Assert.Equal("Car-horn1", horn.clip.name);
        horn.Stop();
        gamePlay.Car_Sound();
        Assert.Equal("Car-horn3", horn.clip.name);

        Animator panel = GameObject.Find("BG_GameControl").GetComponent<Animator>();
        Image arrow = GameObject.Find("Btn_Arrow").GetComponent<Image>();
        gamePlay.Game_Controll();
        Assert.Equal("Off", panel.state);
        Assert.Equal("RightOut", arrow.sprite.name);
        gamePlay.Game_Controll();
        Assert.Equal("On", panel.state);
        Assert.Equal("LeftOut", arrow.sprite.name);
    }

    [Fact]
    public void CutSceneLeavesForTheMainMenuAfterTwentySeconds()
    {
        Host.Start();
        new GameObject("CutScene").AddComponent<CutScene>();
        // 19.9 s of frames leave no scene loaded and 0.2 s more load MainMenu, which places the
        // switch at about 20 s.
        Engine.Run(19.9f);
        Assert.Null(Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds a tank on a fresh engine whose shells come from the Fire resource and start at
    /// Starting_Pos; (1, 2, 3) keeps a shell's spawn point apart from the origin.
    /// </summary>
    static Tank BuildTank()
    {
        Host.Start();
        Tank tank = new GameObject("Tank").AddComponent<Tank>();
        tank.time = 1;
        tank.Fire = Resources.Load<GameObject>("Fire");
        tank.Fire.AddComponent<Fire>();
        tank.Starting_Pos = new GameObject("Starting_Pos");
        tank.Starting_Pos.transform.position = new Vector3(1, 2, 3);
        return tank;
    }

    [Fact]
    public void TankPatrolsAndFiresShellsThatRemoveThemselves()
    {
        Transform tank = BuildTank().transform;
        List<string> stops = new List<string>();
        GameObject shell = null;
        for (int frame = 0; frame < 1500; frame++)
        {
            Engine.Step(0.02f);
            string at = tank.position.x + "," + tank.position.z;
            // A corner is recorded once per visit: further frames at the same point add nothing,
            // so over the 30 s of frames the list holds the order of arrivals.
            if ((at == "60,0" || at == "0,30") && (stops.Count == 0 || stops[stops.Count - 1] != at))
                stops.Add(at);
            // A shell is checked only on the frame it is first found, while it is still at its
            // spawn point.
            if (shell == null && (shell = GameObject.Find("Fire(Clone)")) != null)
                Assert.Equal(new Vector3(1, 2, 3), shell.transform.position);
        }
        // GetRange throws if fewer than four corners were reached; the first four must alternate
        // between (60, 0) and (0, 30).
        Assert.Equal(new[] { "60,0", "0,30", "60,0", "0,30" }, stops.GetRange(0, 4));
        Assert.False(shell);
    }

    [Fact]
    public void TankHaltsInFireRangeAndShellsExplodeWhatTheyHit()
    {
        Transform tank = BuildTank().transform;
        // The copy gets its range trigger 1.5 s into the run instead of 0.5 s, so halting is
        // checked at a second point of the patrol.
        Transform waiting = Object.Instantiate(tank.gameObject).transform;
        Engine.Run(0.5f);
        tank.gameObject.SendMessage("OnTriggerEnter", Host.Thing("Range", "FireRange"));
        float x = tank.position.x;
        Engine.Run(1);
        // Between two moves: no tween is running.
        waiting.gameObject.SendMessage("OnTriggerEnter", Host.Thing("Range", "FireRange"));
        float waitingX = waiting.position.x;
        Engine.Run(10);
        Assert.Equal(x, tank.position.x);
        Assert.Equal(waitingX, waiting.position.x);

        // A shell made at the origin must be at z = 5, to three decimals, after 0.1 s of frames.
        Fire shell = new GameObject("Shell").AddComponent<Fire>();
        Engine.Run(0.1f);
        Assert.Equal(5, shell.transform.position.z, 3);
        shell.gameObject.SendMessage("OnTriggerEnter", Host.Thing("Rock"));
        Collider house = Host.Thing("House", "Exploder");
        house.gameObject.AddComponent<ExploderObject>();
        // The untagged rock left the shell in place; the Exploder-tagged house is deactivated and
        // the shell removed.
        Assert.True(shell);
        shell.gameObject.SendMessage("OnTriggerEnter", house);
        Assert.False(house.gameObject.activeSelf);
        Assert.False(shell);
    }

    [Fact]
    public void EffectsColourRotatePunchAndBuildWalls()
    {
        Host.Start();
        GameObject lamp = new GameObject("Lamp");
        Material paint = lamp.AddComponent<MeshRenderer>().material;
        lamp.AddComponent<Color_Effect>().Is_Material = true;
        GameObject sign = new GameObject("Sign");
        SpriteRenderer sprite = sign.AddComponent<SpriteRenderer>();
        sign.AddComponent<Color_Effect>().Is_Sprite = true;
        RotatoryLoop fan = new GameObject("Fan").AddComponent<RotatoryLoop>();
        fan.angleAxis = "z";
        fan.angle = 90;
        fan.time = 1;
        fan.Delay = 1;
        GameObject star = new GameObject("Star");
        // Only x is punched on the star, so y keeps its scale of 1; the object with both amounts
        // at 0 gets no iTween.
        star.AddComponent<punchScaleEffect>().scaleY = 0;
        punchScaleEffect still = new GameObject("Still").AddComponent<punchScaleEffect>();
        still.scaleX = still.scaleY = 0;
        Engine.Run(0.5f);
        Assert.True(star.transform.localScale.x > 1.2f);
        Assert.Equal(1, star.transform.localScale.y);
        Assert.Null(still.GetComponent<iTween>());
        Engine.Run(0.6f);
        // At 1.1 s the fan, with its 1 s delay, has turned less than 10 degrees, while the lamp's
        // material is red and the sprite has left white.
        Assert.True(fan.transform.localEulerAngles.z < 10);
        Assert.Equal(Color.red, paint.color);
        Color first = sprite.color;
        Assert.NotEqual(Color.white, first);
        Engine.Run(1);
        Assert.Equal(Color.green, paint.color);
        Assert.NotEqual(first, sprite.color);
        Assert.Equal(90, fan.transform.localEulerAngles.z, 3);
        fan.angle = 180;
        // With the angle raised to 180, a restart must bring the fan to 180 within 2.2 s.
        fan.StartAgainRotation();
        Engine.Run(2.2f);
        Assert.Equal(180, fan.transform.localEulerAngles.z, 3);

        Collider car = Host.Thing("Car", "Car");
        // A car entering the wall builder must have a z scale of 2 after 3.1 s.
        new GameObject("Wall_Build").AddComponent<Wall_Build>().gameObject.SendMessage("OnTriggerEnter", car);
        Engine.Run(3.1f);
        Assert.Equal(2, car.transform.localScale.z, 3);
    }
}
