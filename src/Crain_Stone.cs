/*
 * Drives a scoop-and-dump task: a load picked from Mud-tagged objects must be carried to the
 * object named Truck_Mud, and four deliveries finish the level. The enterIn flag alternates
 * between the two phases, so a scoop must be followed by a dump before another scoop counts.
 * Progress is written to the Img_Task fill and the Txt_% label in steps of 25%.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Crain_Stone : MonoBehaviour
{
    public int gameCounter;
    public GameObject Target_Obj;
    public bool enterIn = true;
    // Use this for initialization
    void Start()
    {
        // With gameCounter = 2 the fill is (2 / 100) * 25 = 0.5 and the label reads 50%.
        GameObject.Find("Img_Task").GetComponent<Image>().fillAmount = (gameCounter / 100f) * 25;
        GameObject.Find("Txt_%").GetComponent<Text>().text = Mathf.RoundToInt(gameCounter * 25) + "%";

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag.Equals("Mud"))
        {
            // localRotation.x is the quaternion's x component, not an angle in degrees; 0.1 and 0
            // act as tilt thresholds for scooping and for dumping.
            if (Target_Obj.transform.localRotation.x >= 0.1f)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = true;
                if (enterIn)
                {
                    enterIn = false;
                    print("Sacle Effect");
                    Scale_Effetc(other.gameObject);
                    print("Trun On Bool Check");
                }
            }
        }
        if (other.gameObject.name.Equals("Truck_Mud")&&!enterIn)
        {
            if (Target_Obj.transform.localRotation.x <= 0f)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
                enterIn = true;
                other.gameObject.GetComponent<MeshRenderer>().enabled = true;
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                gameCounter++;
                GameObject.Find("Img_Task").GetComponent<Image>().fillAmount = (gameCounter/100f)*25;
                GameObject.Find("Txt_%").GetComponent<Text>().text = Mathf.RoundToInt(gameCounter * 25) + "%";

                if (gameCounter >=4)
                {
                    StartCoroutine("LevelComplete");
                }
            }
        }
    }
    public void Scale_Effetc(GameObject gm)
    {
        iTween.ScaleTo(gm, iTween.Hash("x", 0, "y", 0, "time", 0.5, "EasetType", iTween.EaseType.linear));
    }
    /// <summary>
    /// Mirrors GamePlay.LevelComplete: orbits the camera around End_Point for five seconds, then
    /// clears the next level's lock key and starts GamePlay's currency reward by name.
    /// </summary>
    IEnumerator LevelComplete()
    {
        FindObjectOfType<GamePlay>().Orbit_Camera.GetComponent<OrbitCamera>().target= GameObject.Find("End_Point").transform;
        FindObjectOfType<GamePlay>().Orbit_Camera.SetActive(true);
        yield return new WaitForSeconds(5);
        PlayerPrefsX.SetBool("level" + (GameManager.Instance.selected_Level + 1), false);
        FindObjectOfType<GamePlay>().Level_Complection.SetActive(true);
        FindObjectOfType<GamePlay>().gamestop = true;
        FindObjectOfType<GamePlay>().StartCoroutine("CurrencyUpdate");
    }
}
