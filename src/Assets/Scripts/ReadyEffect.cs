/*
 * Blinks the tk2dSprite, opaque for 0.2 seconds and then transparent for 0.2 seconds, without end.
 */
using UnityEngine;
using System.Collections;

public class ReadyEffect : MonoBehaviour {

    GameObject red;
	// Use this for initialization
	void Start () {

        StartCoroutine(readyEff());

	}

    IEnumerator readyEff()
    {
        
        yield return new WaitForSeconds(0.2f);
        GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(0.2f);
        GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // Each cycle starts a fresh coroutine and then ends, rather than looping in place.
        StartCoroutine(readyEff());
    }
	
	// Update is called once per frame
	void Update () {

	
	}
}
