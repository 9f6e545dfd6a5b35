using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
        gameObject.transform.Rotate(new Vector3(0, 0, 5f));
        // Tilts 5° first, then turns once to -15000° (about 41.7 turns) at a fixed speed. With no
        // loop, it stops there.
        iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
