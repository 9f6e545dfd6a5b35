using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {

        gameObject.transform.Rotate(new Vector3(0, 0, 0));
        // Three full turns clockwise (-1080°) at a fixed speed with linear easing, restarting from
        // the beginning on each loop.
        iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 45f, "easeType", iTween.EaseType.linear));


	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
