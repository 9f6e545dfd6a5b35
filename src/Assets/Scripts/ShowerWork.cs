/*
 * Gives public hooks for the ShampooCap and Shamps1 animators. The press hook sets ShampooCap's
 * Shampoo bool at normal speed and runs Shamps1 at half speed. ShampooStop clears that bool, and
 * Update forces portrait orientation every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ShowerWork : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    public void ShampooCapPressBack()
    {
        GameObject.Find("ShampooCap").GetComponent<Animator>().SetBool("Shampoo", true);
     GameObject.Find("ShampooCap").GetComponent<Animator>().speed = 1;
     GameObject.Find("Shamps1").GetComponent<Animator>().speed = 0.5f;
    }
    public void ShampooStop()
    {
        GameObject.Find("ShampooCap").GetComponent<Animator>().SetBool("Shampoo", false);
        GameObject.Find("ShampooCap").GetComponent<Animator>().speed = 1;
    }
    /// <summary>
    /// Sets only Shamps1's speed to 0.5 and leaves ShampooCap's Shampoo bool as it is.
    /// </summary>
    public void ShampooBubbleStop()
    {
        GameObject.Find("Shamps1").GetComponent<Animator>().speed = 0.5f;
        GameObject.Find("Shamps1").GetComponent<Animator>().speed = 0.5f;
    }
    // Update is called once per frame
    void Update () {
        Screen.orientation = ScreenOrientation.Portrait;
    }
}
