/*
 * When a collider tagged ShampooBubble enters this trigger, reparents it under the ShampoChild
 * object and makes it fully opaque. It also elastically scales it to 1 over half a second.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	void Start () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="ShampooBubble")
        {
            other.transform.parent = GameObject.Find("ShampoChild").transform;
            // With its box collider off, the same bubble cannot fire this trigger again.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 1f, "y", 1f,"time", 0.5f,"easetype", iTween.EaseType.easeOutElastic));
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
