/*
 * Checks the first-run pref setup, which levels the selection screen opens and what its buttons
 * do, and the interstitial on returning to the main menu, each on a freshly reset engine.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstRunLocksCarsAndLevelsOnce()
    {
        Host.Start();
        Scenes.First();
        Engine.Step(0.02f);
        // After the first scene's first frame, the car, level, removeAds and isFirstTime flags are
        // set, with current level 1 of 50.
        Assert.True(PlayerPrefsX.GetBool("car2") && PlayerPrefsX.GetBool("car4"));
        Assert.True(PlayerPrefsX.GetBool("level2") && PlayerPrefsX.GetBool("level20"));
        Assert.True(PlayerPrefsX.GetBool("removeAds") && PlayerPrefsX.GetBool("isFirstTime"));
        Assert.Equal(1, PlayerPrefs.GetInt("currentlevel"));
        Assert.Equal(50, PlayerPrefs.GetInt("totallevel"));

        PlayerPrefsX.SetBool("level2", false);
        // A later LockInApps leaves level2 as cleared, so the first-run setup is not repeated.
        new GameObject("LockInApps").AddComponent<LockInApps>();
        Engine.Step(0.02f);
        Assert.False(PlayerPrefsX.GetBool("level2"));
    }

    [Fact]
    public void LevelSelectionOpensUnlockedLevelsAndPlaysTheLastOpenInARow()
    {
        Host.Start();
        PlayerPrefsX.SetBool("level2", false);
        PlayerPrefsX.SetBool("level3", true);
        PlayerPrefsX.SetBool("level4", false);
        SceneManager.LoadScene("Level_Selection");
        Engine.Run(0.5f);
        // Level 4, whose pref is false, gets an active button and no lock; level 3, set true,
        // stays locked.
        Assert.True(GameObject.Find("Btn_4").GetComponent<Image>().enabled);
        Assert.True(GameObject.Find("Btn_4").GetComponent<Button>().interactable);
        Assert.Null(GameObject.Find("Lock4"));
        Assert.False(GameObject.Find("Btn_3").GetComponent<Button>().interactable);
        Assert.NotNull(GameObject.Find("Lock3"));

        Level_Selection selection = Object.FindObjectOfType<Level_Selection>();
        selection.Play();
        Assert.Equal(1, GameManager.Instance.selected_Level);
        // Play selects level 1; after three Next presses Play selects level 2, shows Loading and
        // loads the Level scene on the next frame.
        for (int i = 0; i < 3; i++)
            selection.Btn_Next();
        selection.Play();
        Assert.True(GameObject.Find("Loading").activeSelf);
        Engine.Step(0.02f);
        Assert.Equal("Level", Application.loadedLevelName);
        Assert.Equal(2, GameManager.Instance.selected_Level);
    }

    [Fact]
    public void MainMenuButtonShowsAnInterstitial()
    {
        Host.Start();
        GameManager.Instance.AdsCount = 0;
        Scenes.First();
        SceneManager.LoadScene("Level_Selection");
        Engine.Step(0.02f);
        // Returning to the main menu shows one interstitial before MainMenu loads.
        Object.FindObjectOfType<Level_Selection>().Goto_MainMenu();
        Engine.Step(0.02f);
        Assert.Equal(1, Object.FindObjectOfType<InterstitialAdTest>().shown);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
