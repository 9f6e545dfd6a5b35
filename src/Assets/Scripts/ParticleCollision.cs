/*
 * When a particle hits, moves the object under the Bubbles object, removes its CircleCollider2D
 * and starts a fade through the iTweens helper.
 */
using UnityEngine;

public class ParticleCollision : MonoBehaviour {

    iTweens ITween = new iTweens();
	// Use this for initialization
	void Start () {

	
	}

    void OnParticleCollision(GameObject other)
    {

        gameObject.transform.parent = GameObject.Find("Bubbles").transform;
        Destroy(gameObject.GetComponent<CircleCollider2D>());
        ITween.FadeSlow(gameObject.name, 1f, 0.5f, 0f, iTween.EaseType.linear, "", gameObject);
    }

    void OnParticleTrigger()
    {
    }

	// Update is called once per frame
	void Update () {
	
	}
}
