/*
 * Wobbles a button: tilts it by 5 degrees on z, then tweens it to -5 and back in an endless linear
 * ping-pong.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	void Start () {
        gameObject.transform.Rotate(new Vector3(0f, 0f, 5f));
        iTween.RotateTo(gameObject, iTween.Hash("z", -5f, "loopType",iTween.LoopType.pingPong, "speed", 45.0f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
