/*
 * The slideEffect coroutine clears the shared isSlideEffectDone flag, waits half a second, rotates
 * the object on the named axis through iTween, waits the given time and then removes this
 * component. rotateDone sets the flag back to true.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
    /// <summary>
    /// Static, so one flag is shared by every SlideEffect; it starts true.
    /// </summary>
    public static bool isSlideEffectDone = true;
    float angle;
    float time;
    float speed;
    string axis;

    public SlideEffect(float angle,float time,float speed,string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;

    }

	// Use this for initialization
	void Start () {
        

	}

    IEnumerator slideEffect(float angle, float time, float speed,string axis)
    {
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
        yield return new WaitForSeconds(time);  
        Destroy(gameObject.GetComponent<SlideEffect>());

    }


    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }

    ~SlideEffect()
    {
        angle = 0;
        speed = 0;
        time = 0;
        axis = null;
    }

	// Update is called once per frame
	void Update () {
	}
}
