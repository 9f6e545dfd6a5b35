/*
 * Scrolls the material's main texture horizontally over time and starts the collision and
 * partical1 particle systems, drawn at sorting order 50. On disable it puts back the offset saved
 * at start.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{
    public float speed;
    private Vector2 savedOffset;


    void Start()
    {
        // The shared material is edited, so the offset shows on every renderer that uses it;
        // OnDisable writes this saved value back.
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");

        GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();

    }

    void Update()
    {
        // Mathf.Repeat wraps into [0, 1): speed 0.1 at 12 seconds gives 1.2, wrapped to 0.2.
        float x1 = Mathf.Repeat(Time.time * speed, 1);
        Debug.Log("X1 :" + x1);
        Vector2 offset = new Vector2(x1, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }

    void OnDisable()
    {
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
