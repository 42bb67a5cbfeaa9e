/*
 * Runs endless colour cycles on this object, chosen by two flags that may both be set: a mesh
 * material alternating red and green each second, or a sprite taking a random colour each second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Color_Effect : MonoBehaviour
{
    public bool Is_Material;
    public bool Is_Sprite;

    // Use this for initialization
    void Start()
    {
        if (Is_Sprite)
        {
            StartCoroutine(Change_Sprite_Color());
        }
        if (Is_Material)
            StartCoroutine(Change_Colour());
    }

    IEnumerator Change_Colour()
    {
        yield return new WaitForSeconds(1f);
        gameObject.GetComponent<MeshRenderer>().material.color = Color.red;
        yield return new WaitForSeconds(1f);
        gameObject.GetComponent<MeshRenderer>().material.color = Color.green;
        StartCoroutine(Change_Colour());
    }

    IEnumerator Change_Sprite_Color()
    {
        yield return new WaitForSeconds(1f);
        // Random.Range with ints excludes 256, so each channel is 0 to 255, divided into the 0 to
        // 1 range.
        gameObject.GetComponent<SpriteRenderer>().color = new Color(Random.Range(0, 256) / 255f, Random.Range(0, 256) / 255f, Random.Range(0, 256) / 255f);
        StartCoroutine(Change_Sprite_Color());
    }
}
