/*
 * Handles the player vehicle's trigger and collision contacts: parking markers, pickups, hazards
 * and scripted props. Staying inside both markers named P1 and P2 turns the Parking_Area sprite
 * green and starts GamePlay's parking bar once, guarded by collide, and leaving either marker
 * resets it. Water and layer-8 collisions end the level through GamePlay's failure panel, the
 * latter after a three-second delay.
 */
using UnityEngine;

public class Car : MonoBehaviour {
    /// <summary>
    /// Looked up once in Start; every handler below depends on a GamePlay being present in the
    /// scene.
    /// </summary>
    GamePlay gameplay;
    /// <summary>
    /// collide stays false after the bar starts so that the per-frame OnTriggerStay does not
    /// restart it; P1 and P2 record which markers the car currently overlaps.
    /// </summary>
    public bool collide=true,P1,P2;
    public float health = 1;
    // Use this for initialization
    void Start () {
        gameplay = FindObjectOfType<GamePlay>();	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name.Equals("P1")) 
        {
            P1 = true;
            print("P1  == True");
            // Yellow marks one marker reached, green marks both.
            if (P1 && P2)
            {
                GameObject.FindGameObjectWithTag("Parking_Area").GetComponent<SpriteRenderer>().material.color = Color.green;
            }
            else
            {
                print("change color");
                GameObject.FindGameObjectWithTag("Parking_Area").GetComponent<SpriteRenderer>().material.color = Color.yellow;
            }
        }
        if (other.gameObject.name.Equals("P2")) 
        {
            P2 = true;
            print("P2  == True");
            if (P1 && P2)
            {
                GameObject.FindGameObjectWithTag("Parking_Area").GetComponent<SpriteRenderer>().material.color = Color.green;
            }
            else
            {
                GameObject.FindGameObjectWithTag("Parking_Area").GetComponent<SpriteRenderer>().material.color = Color.yellow;
            }
        }
        // OnTriggerStay fires every physics step while overlapping, so without the collide flag
        // Parking_Bar_On would restart the fill on each step.
        if (P1 && P2 && collide)
        {
            gameplay.Parking_Bar_On();
            collide = false;
        }
    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.name.Equals("P1")) 
        {
            print("Exit");
            // Exiting either marker cancels the bar and its fill.
            gameplay.Parking_Bar_Off();
            collide = true;
            P1 = false;
            print("p1== false And collider == true");
            GameObject.FindGameObjectWithTag("Parking_Area").GetComponent<SpriteRenderer>().material.color = Color.white;

        }
        if (other.gameObject.name.Equals("P2")) 
        {
            print("Exit");
            gameplay.Parking_Bar_Off();
            collide = true;
            P2 = false;
            print("p2== false And collider == true");
            GameObject.FindGameObjectWithTag("Parking_Area").GetComponent<SpriteRenderer>().material.color = Color.white;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag.Equals("Water"))
        {
            gameplay.Level_Faild.SetActive(true);
            gameplay.Water.SetActive(true);
        }
        if (other.gameObject.tag.Equals("Cash")) 
        {
            // Adds 20 to the stored currency; a missing key reads as 0, so the first pickup stores
            // 20.
            PlayerPrefs.SetInt("currency", PlayerPrefs.GetInt("currency") + 20);
            other.gameObject.SetActive(false);
        }
        // Health pickups are consumed only when health is below full; at health 1 the pickup stays
        // active.
        if (other.gameObject.tag.Equals("Health")&&health<1)
        {
            health = 1; 
            other.gameObject.SetActive(false);
        }
        if (other.gameObject.name.Equals("Obj_plan"))
        {
            other.gameObject.SetActive(false);
            // Activates the car's fourth child, so the prefab must have at least four children.
            transform.GetChild(3).gameObject.SetActive(true);
        }
        if (other.gameObject.name.Equals("Passenger"))
        {
            Destroy(other.gameObject);
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            GameObject.Find("End_Points").transform.GetChild(0).gameObject.SetActive(true);
        }
        if (other.gameObject.tag.Equals("Wall")) 
        {
            iTween.ScaleTo(other.gameObject, iTween.Hash("z", 2, "time", 3, "easetype", iTween.EaseType.linear));
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name.Equals("Pull")) 
        {
            other.gameObject.SetActive(false);
            GameObject.Find("Tractor_Pull").GetComponent<MeshRenderer>().enabled = true;
        }
        // Layer 8 marks crash objects: the car is frozen through isKinematic, all audio is muted
        // through the global AudioListener volume, and failure shows after three seconds through
        // LoadLevel.
        if (other.gameObject.layer == 8) 
        {
            print("Yes find it");
            GameObject.Find("Door_Open_Cam").GetComponent<Camera>().enabled = true;
            if (other.gameObject.GetComponent<MeshRenderer>())
            {
                other.gameObject.GetComponent<MeshRenderer>().material.color = Color.red;
                iTween.ScaleFrom(other.gameObject, iTween.Hash("x", 1.01, "y", 1.01, "z", 1.01, "time", 1));
            }
            AudioListener.volume = 0;
            GetComponent<Rigidbody>().isKinematic = true;
            Invoke("LoadLevel", 3.0f);
        }
    }
    void LoadLevel()
    {
        gameplay.Level_Faild.SetActive(true);
        gameplay.gamestop = true;
    }
}
