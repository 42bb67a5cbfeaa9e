/*
 * Holds cross-scene choices such as the selected level in one lazily created instance; because it
 * is a plain class kept in a static field, scene loads leave it untouched.
 */
using UnityEngine;

public class GameManager 
{
    private static GameManager instance;
    public int selected_Car = 1,selected_Level=1;
    public bool  car_park;
    public GameObject car;
    public int selected_Controll, sound_Num, horn_Num;
    public Color car_Color;
    public int AdsCount;
    public int AdLimit;
    public int VideoAds_Count;

    private GameManager()
    {

    }
    public static GameManager Instance
    {

        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }

    }
}
