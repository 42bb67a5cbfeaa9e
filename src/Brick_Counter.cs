/*
 * Tracks brick deliveries as a fraction a from 0 to 1, shown on the Img_Task fill and the Txt_%
 * label. Each Brick-tagged collider entering this trigger adds 0.04, and reaching 1 unlocks the
 * next level and hands completion to GamePlay.
 */
using UnityEngine;
using UnityEngine.UI;


public class Brick_Counter : MonoBehaviour
{
    public float a;
    // Use this for initialization
    void Start()
    {
        GameObject.Find("Img_Task").GetComponent<Image>().fillAmount = a;
        GameObject.Find("Txt_%").GetComponent<Text>().text = Mathf.RoundToInt (a * 100) + "%";
     }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag.Equals("Brick"))
        {

            print("Brick");
            // Retagging makes the same brick fail the tag test on later entries, so it is counted
            // only once.
            other.gameObject.tag = "UnTag";

            a = a + 0.04f;
            GameObject.Find("Img_Task").GetComponent<Image>().fillAmount = a;
            GameObject.Find("Txt_%").GetComponent<Text>().text = Mathf.RoundToInt(a*100) + "%";
			if (a >= 1) 
			{
				print ("Task Complete");
                PlayerPrefsX.SetBool("level" + (GameManager.Instance.selected_Level + 1), false);
                FindObjectOfType<GamePlay>().Level_Complection.SetActive(true);
                FindObjectOfType<GamePlay>().gamestop = true;
                FindObjectOfType<GamePlay>().StartCoroutine("CurrencyUpdate");
            }
        }
    }
    public void Count_Brick()
    {
         GameObject.Find("Img_Task").GetComponent<Image>().fillAmount = a;
    }
}
