/*
 * Moves forward each frame and, on trigger contact with an object tagged Exploder, explodes it
 * through its ExploderObject component and destroys itself; otherwise it removes itself after
 * eight seconds.
 */
using Exploder;
using UnityEngine;

public class Fire : MonoBehaviour
{
    public float Speed = 50f;

    // Use this for initialization
    void Start()
    {
        // Invoke looks the method up by its name string, so renaming Destroyitself would silently
        // stop this timeout.
        Invoke("Destroyitself", 8F);
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime makes Speed units per second along the local forward axis.
        transform.Translate(Vector3.forward * Time.deltaTime * Speed);

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag.Equals("Exploder"))
        {
            print(other.gameObject.name);
            print("Find");
            other.gameObject.GetComponent<ExploderObject>().ExplodeObject(other.gameObject);
            Destroy(this.gameObject);
        }
    }

    void Destroyitself()
    {
        Destroy(this.gameObject);
    }
}
