/*
 * Makes a sprite blink forever: a coroutine hides it for a random 0 to 1 second wait, shows it for
 * another random wait, then restarts itself.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour
{
    float time;
    void Start()
    {
        StartCoroutine(blinkEffect());
    }

    IEnumerator blinkEffect()
    {
        this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        time = Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);
        this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        time = Random.Range(0f, 1f);
        yield return new WaitForSeconds(time);
        // Each pass starts a new coroutine instead of looping, so blinking continues until the
        // object is destroyed or deactivated.
        StartCoroutine(blinkEffect());

    }

    // Update is called once per frame
    void Update()
    {

    }
}
