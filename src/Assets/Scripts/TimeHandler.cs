using UnityEngine;

/// <summary>
/// Holds a time in parts. Seconds start at 50 and the others at 0; Start and Update do nothing.
/// </summary>
public class TimeHandler : MonoBehaviour {


    public float f_Munites;
    public float f_Seconds = 50;
    public float f_Miliseconds;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
