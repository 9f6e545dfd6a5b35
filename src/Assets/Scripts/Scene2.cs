/*
 * Runs the shampoo, shower and dryer steps of a washing scene as a chain of button presses, tweens
 * and drags. Start hides the 294 bubble sprites and locks all three tool buttons, then unlocks
 * only the shampoo button after half a second. ShampooBtn, ShowerBtn and DrayerBtn each lock their
 * button and move their tool in with ITween.Moves. Each Moves call passes the name of the next
 * method of this script, and that method places the guide arrow and adds Drag. Update ends the
 * shampoo step once Bubbles has 220 children. The public ShowerBack and DrayerBack move their
 * tools away and unlock what follows. NextScene picks a scene from GameManager.Instance.HairStyle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class Scene2 : MonoBehaviour {

    /// <summary>
    /// Set true in Start and false after Update's completion block runs, so that block fires once
    /// even though the bubble count stays at or above 220.
    /// </summary>
    public bool ShampoB = false;

    iTweens ITween = new iTweens();
    public Camera MainC;

    /// <summary>
    /// Moves the single Arrow object to (pX, pY) and restarts it as a down arrow. It hides the
    /// arrow and stops its tweens, then removes any DownArrowEffect or LeftArrowEffect so two
    /// effects never run at once. Finally it adds a fresh DownArrowEffect and shows the arrow
    /// again.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow"));

        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());

        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);

        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }
	// Use this for initialization
	void Start () {
        TsAdsManager.InitializeAdmobInterstitial();
        ShampoB = true;
        // Names run from "Bubble5 (1)" to "Bubble5 (294)". Each must exist, or Find returns null
        // and the GetComponent call throws.
        for (var i = 1; i <= 294; i++)
        {
            GameObject.Find("Bubble5 (" + i+ ")").GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
        }
        // Both the tk2dButton and the BoxCollider are disabled, so a locked button neither reacts
        // nor receives hits.
        GameObject.Find("ShampooBottleBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ShampooBottleBtn").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("ShowerBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ShowerBtn").GetComponent<BoxCollider>().enabled = false;

        GameObject.Find("DryerBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("DryerBtn").GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(ShampooBtnAL());
    }

    /// <summary>
    /// Unlocks the shampoo button with its wobble half a second after Start.
    /// </summary>
    IEnumerator ShampooBtnAL()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("ShampooBottleBtn").AddComponent<ButtonEffect>();
        GameObject.Find("ShampooBottleBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ShampooBottleBtn").GetComponent<BoxCollider>().enabled = true;
    }


    /// <summary>
    /// Removing ButtonEffect and stopping its tween leaves the button tilted, so rotation is reset
    /// to zero before the button is locked. It is locked so it cannot restart the step, and the
    /// Shampoo bottle then moves in over 1 second.
    /// </summary>
    void ShampooBtn()
    {
        Destroy(GameObject.Find("ShampooBottleBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("ShampooBottleBtn"));
        GameObject.Find("ShampooBottleBtn").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        GameObject.Find("ShampooBottleBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ShampooBottleBtn").GetComponent<BoxCollider>().enabled = false;
        ITween.Moves("Shampoo", -2.58f, 0.92f, 1f, 0f, iTween.EaseType.easeOutElastic, "shampooD", gameObject);
    }


    /// <summary>
    /// Points the arrow at (-2.55, 2.17) and lets the player drag the shampoo bottle.
    /// </summary>
    void shampooD()
    {
        downArrow(-2.55f, 2.17f);
        GameObject.Find("Shampoo").AddComponent<Drag>();
    }

    /// <summary>
    /// ShampooCap and AgainCapB call each other through Moves. The cap moves to y 1.4 in 0.2 s,
    /// then AgainCapB plays the spray sound and particles and sends it back to y 1.68 after a 0.3 s
    /// delay. Update breaks the loop with iTween.Stop on ShampooCap.
    /// </summary>
    public void ShampooCap()
    {
        ITween.Moves("ShampooCap", 0.13f, 1.4f, 0.2f, 0f,iTween.EaseType.linear, "AgainCapB",gameObject);
    }
    void AgainCapB()
    {
        GameObject.Find("SprayBottle").GetComponent<AudioSource>().Play();
        GameObject.Find("ShowerP").GetComponent<ParticleSystem>().Play();
        ITween.Moves("ShampooCap", 0.13f, 1.68f, 0.2f,0.3f,iTween.EaseType.linear,"ShampooCap",gameObject);
    }

    void Update()
    {
        // Portrait orientation is forced again on every frame.
        Screen.orientation = ScreenOrientation.Portrait;
        if (GameObject.Find("Bubbles").transform.childCount >= 220 && ShampoB == true)
        {
            Debug.Log("Ho gay hai");
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            Destroy(GameObject.Find("Shampoo").GetComponent<Drag>());
            Destroy(GameObject.Find("Shampoo").GetComponent<BoxCollider>());
            iTween.Stop(GameObject.Find("ShampooCap"));
            // Random.Range with ints excludes its maximum, so these pick TaskS1 to TaskS5, Front1
            // to Front7 and Task1 to Task11.
            GameObject.Find("TaskS" + Random.Range(1, 6)).GetComponent<ParticleSystem>().Play();
            GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
            GameObject.Find("Task" + Random.Range(1,12)).GetComponent<AudioSource>().Play();

            // Puts the cap back at y 1.68, its rest height in the AgainCapB stroke, so it is not
            // left mid-stroke after the stop.
            GameObject.Find("ShampooCap").transform.localPosition = new Vector3(0.13f, 1.68f, 0f);
            GameObject.Find("ShowerP").GetComponent<ParticleSystem>().Stop();
            // The bottle leaves with an elastic ease, and WaterBtnAL then unlocks the shower
            // button.
            ITween.Moves("Shampoo", -5.68f, -1.92f, 1f, 0f, iTween.EaseType.easeInElastic, "WaterBtnAL", gameObject);
            print("Ywe");
            ShampoB = false;
        }

    }


    /// <summary>
    /// Unlocks the shower button with its wobble once the shampoo bottle has left.
    /// </summary>
    void WaterBtnAL()
    {
        GameObject.Find("ShowerBtn").AddComponent<ButtonEffect>();
        GameObject.Find("ShowerBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("ShowerBtn").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Same pattern as ShampooBtn: reset the wobble, lock the button and bring the Shower in over 1
    /// second, then call ShowerD.
    /// </summary>
    void ShowerBtn()
    {
        Destroy(GameObject.Find("ShowerBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("ShowerBtn"));
        GameObject.Find("ShowerBtn").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        GameObject.Find("ShowerBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ShowerBtn").GetComponent<BoxCollider>().enabled = false;
        ITween.Moves("Shower", -0.16f, 1.61f, 1f, 0f, iTween.EaseType.easeOutElastic, "ShowerD", gameObject);
    }

    void ShowerD()
    {
        // Points the arrow at (-1.00, 2.64) and lets the player drag the shower.
        downArrow(-1.00f, 2.64f);
        GameObject.Find("Shower").AddComponent<Drag>();
    }
    /// <summary>
    /// Plays a random celebration effect and sounds, then moves the shower off to (-6.59, 1.29).
    /// ShinerBtnAL then unlocks the dryer button.
    /// </summary>
    public void ShowerBack()
    {
        GameObject.Find("TaskS" + Random.Range(1, 6)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        ITween.Moves("Shower", -6.59f, 1.29f, 1f, 0f, iTween.EaseType.easeInElastic, "ShinerBtnAL", gameObject);
    }

    void ShinerBtnAL()
    {
        GameObject.Find("DryerBtn").AddComponent<ButtonEffect>();
        GameObject.Find("DryerBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("DryerBtn").GetComponent<BoxCollider>().enabled = true;

    }

    /// <summary>
    /// Same pattern for the dryer: reset the wobble, lock the button and bring the dryer in, then
    /// call DrayerD with the arrow at (-1.42, 2.01).
    /// </summary>
    void DrayerBtn()
    {
        Destroy(GameObject.Find("DryerBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("DryerBtn"));
        GameObject.Find("DryerBtn").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        GameObject.Find("DryerBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("DryerBtn").GetComponent<BoxCollider>().enabled = false;
        ITween.Moves("dryer", -0.39f, 0.93f, 1f, 0f, iTween.EaseType.easeOutElastic, "DrayerD", gameObject);
    }


    void DrayerD()
    {
        downArrow(-1.42f, 2.01f);
        GameObject.Find("dryer").AddComponent<Drag>();
    }
    /// <summary>
    /// Celebrates and sends the dryer to the same exit point as the shower, then calls NextBtn.
    /// </summary>
    public void DrayerBack()
    {
        GameObject.Find("TaskS" + Random.Range(1, 6)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        ITween.Moves("dryer", -6.59f, 1.29f, 1f, 0f, iTween.EaseType.easeInElastic, "NextBtn", gameObject);
    }


    void NextBtn()
    {

        GameObject.Find("TaskS" + Random.Range(1, 6)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        // The callback name is empty, so the chain of Moves steps ends here with the next button
        // in place at (2.12, -0.62).
        ITween.Moves("NextBtn", 2.12f, -0.62f, 1f, 0f, iTween.EaseType.easeOutElastic, "", gameObject);
    }

    /// <summary>
    /// HairStyle 1, 2 and 3 load build indexes 3, 4 and 5; any other value loads nothing.
    /// </summary>
    void NextScene()
    {
        if (GameManager.Instance.HairStyle == 1)
        {
            SceneManager.LoadScene(3);
        }
        if (GameManager.Instance.HairStyle == 2)
        {
            SceneManager.LoadScene(4);
        }
        if (GameManager.Instance.HairStyle == 3)
        {
            SceneManager.LoadScene(5);
        }
    }

}
