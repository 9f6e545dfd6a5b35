/*
 * Runs the hair combing and pinning step and guides each move with a hint arrow. Start hides the
 * braid layers, freezes their animators, resets the GameManager arrow counters and, after half a
 * second, enables the comb button. Each comb press flies the comb in and then shows a left arrow.
 * It also attaches DragComb and, for ArrowCount 51–54, sets where StraightArrow and the comb go.
 * The pin button follows the same pattern with a down arrow for up to four pins. CombBtnCount and
 * PinBtnCount count the rounds and choose which pin moves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Hair1Style : MonoBehaviour
{

    public float r, g, b, a;
    iTweens ITween = new iTweens();
    /// <summary>
    /// Number of times AgainCombAl has run; the comb button is enabled on runs 1–5 only.
    /// </summary>
    public int CombBtnCount;

    /// <summary>
    /// Kept as a field because Arrow starts inactive, and GameObject.Find would not find it then.
    /// </summary>
    public GameObject Arrow;
    /// <summary>
    /// Pin press count; presses 1–4 each move a different pin.
    /// </summary>
    public int PinBtnCount;
    public void leftArrow(float pX, float pY)
    {
        // Hides the arrow, stops its tweens and removes any arrow effect, so the new
        // LeftArrowEffect is the only one running at the new spot.
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow"));
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<LeftArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);


    }
    public void downArrow(float pX, float pY)
    {
        // Same reset as leftArrow, but it attaches DownArrowEffect; rotation is left to the
        // caller.
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow"));
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        }
        if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null)
        {
            Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }
    void Start()
    {
        print(GameObject.Find("Comb").GetComponent<SpriteRenderer>().bounds.size);
        GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("CombBtn").GetComponent<Button>().interactable = false;
        // Starts both arrow counters at 1; ArrowAl only changes layout when ArrowCount is 51–54.
        GameManager.Instance.ArrowCircleCount = 1;
        GameManager.Instance.ArrowCount = 1;

        // Speed 0 freezes these animations until something sets their speed again.
        GameObject.Find("OtherBraidingStyle1").GetComponent<Animator>().speed = 0;
        GameObject.Find("OtherBraidingStyle2").GetComponent<Animator>().speed = 0;
        GameObject.Find("OtherBraidingStyle3").GetComponent<Animator>().speed = 0;
        GameObject.Find("Jurha1").GetComponent<Animator>().speed = 0;
        // Alpha 0 hides these layers but keeps them active, so they can still be found by name.
        GameObject.Find("Jurha1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("Final").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("OtherBraidingStyle" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("HairLayer" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        for (int a = 1; a <= 7; a++)
        {
            GameObject.Find("ArrowDotU" + a).GetComponent<Animator>().SetBool("ArrowDotAnim", false);
        }

        // The arrow stays hidden until the first comb arrives; ArrowAl turns it back on.
        Arrow.SetActive(false);
        StartCoroutine(BtnsShow());

    }
    IEnumerator BtnsShow()
    {
        // The comb button is enabled after half a second, through the first AgainCombAl call,
        // which sets CombBtnCount to 1.
        yield return new WaitForSeconds(0.5f);
        print("Yes");
        AgainCombAl();
    }

    // Function For Comb for Second and Others time
    public void AgainCombAl()
    {
        CombBtnCount++;
        // The sixth and later calls only log, so the comb can be used five times in total.
        if (CombBtnCount > 5)
        {
            Debug.Log("Next");
        }
        else
        {
            GameObject.Find("CombBtn").GetComponent<Button>().interactable = true;
            GameObject.Find("CombBtn").AddComponent<ButtonEffect>();
        }
    }

    // Move Comb To Mouth
    public void CombM()
    {
        // Locks the button, removes its effect and stops its tweens, then resets its rotation so
        // it is not left tilted. The comb then moves in with "ArrowAl" passed to Moves.
        GameObject.Find("CombBtn").GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("CombBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("CombBtn"));
        GameObject.Find("CombBtn").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
        ITween.Moves("Comb", 1.42f, 2.23f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "ArrowAl", this.gameObject);
    }
    void ArrowAl()
    {

        // Must come before leftArrow, which looks up "Arrow" by name and would not find it while
        // inactive.
        Arrow.SetActive(true);
        leftArrow(-0.23f, 2.06f);
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("Comb").AddComponent<DragComb>();
        // Each ArrowCount from 51 to 54 sets its own StraightArrow pose and comb angle. A negative
        // x scale mirrors the comb, for example at 52 and 53. Any other value leaves both as they
        // are.
        if (GameManager.Instance.ArrowCount == 51)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.31f, 0.07f, 0);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 157.915f);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 11.332f);
            GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f, 0.7138483f, 0.7138483f);
        }
        if (GameManager.Instance.ArrowCount == 52)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.85f, 1.62f, 0);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 198.987f);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -9.914001f);
            GameObject.Find("Comb").transform.localScale = new Vector3(-0.7138483f, 0.7138483f, 0.7138483f);
        }
        if (GameManager.Instance.ArrowCount == 53)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.41f, 0.34f, 0);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 198.987f);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -9.914001f);
            GameObject.Find("Comb").transform.localScale = new Vector3(-0.7138483f, 0.7138483f, 0.7138483f);
        }
        if (GameManager.Instance.ArrowCount == 54)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.07f, 0.08f, 0);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 180f);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 26.51f);
            GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f, 0.7138483f, 0.7138483f);
        }
    }
    /// <summary>
    /// A field, so after one full run reaches 8, a later ArrowShow run lights no dots.
    /// </summary>
    int count = 1;
    IEnumerator ArrowShow()
    {
        yield return new WaitForSeconds(0);
        // Turns on ArrowDotU1 to ArrowDotU7, one per second.
        while (count <= 7)
        {
            print(count);
            GameObject.Find("ArrowDotU" + count).GetComponent<Animator>().SetBool("ArrowDotAnim", true);
            yield return new WaitForSeconds(1f);
            count++;
        }
    }

    // Move Hair Pin to Middal
    public void HairPinM()
    {
        PinBtnCount++;
        // After the fifth press nothing happens. On press 5 the button is still locked, but no pin
        // matches, so nothing moves and HairPinD is not named.
        if (PinBtnCount > 5)
        {

        }
        else
        {
            GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = false;
            Destroy(GameObject.Find("HairPinBtn").GetComponent<ButtonEffect>());
            iTween.Stop(GameObject.Find("HairPinBtn"));
            GameObject.Find("HairPinBtn").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
            if (PinBtnCount == 1)
            {
                // Press 1 moves Hairpin1, and presses 2–4 move Hairpin2s–Hairpin4s. Each goes to
                // the same spot, with "HairPinD" passed to Moves.
                ITween.Moves("Hairpin1", 1.99f, 0.68f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "HairPinD", this.gameObject);
            }
            if (PinBtnCount == 2)
            {
                ITween.Moves("Hairpin2s", 1.99f, 0.68f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "HairPinD", this.gameObject);
            }
            if (PinBtnCount == 3)
            {
                ITween.Moves("Hairpin3s", 1.99f, 0.68f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "HairPinD", this.gameObject);
            }
            if (PinBtnCount == 4)
            {
                ITween.Moves("Hairpin4s", 1.99f, 0.68f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "HairPinD", this.gameObject);
            }
        }
    }
    void HairPinD()
    {

        print(GameManager.Instance.ArrowCount);
        // Rotation is set here because downArrow does not touch it; -90 points the arrow down at
        // (2, 1.54).
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90);
        downArrow(2f, 1.54f);
        if (PinBtnCount == 1)
        {
            // The pin reuses DragComb for dragging; only the pin that matches the current press
            // gets it.
            GameObject.Find("Hairpin1").AddComponent<DragComb>();
        }
        if (PinBtnCount == 2)
        {
            GameObject.Find("Hairpin2s").AddComponent<DragComb>();
        }
        if (PinBtnCount == 3)
        {
            GameObject.Find("Hairpin3s").AddComponent<DragComb>();
        }
        if (PinBtnCount == 4)
        {
            GameObject.Find("Hairpin4s").AddComponent<DragComb>();
        }
    }
    void Update()
    {
        // Portrait is forced again on every frame.
        Screen.orientation = ScreenOrientation.Portrait;
    }
    // Next Btn For Next Scene
    public void NextBtn()
    {
        // Random.Range excludes its upper bound, so this plays TaskS1–6, then Front1–7 and
        // Task1–11, and moves NextBtn to the same spot as in the decoration step.
        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        ITween.Moves("NextBtn", 2.12f, -3.83f, 1f, 0.2f, iTween.EaseType.easeOutElastic, "", this.gameObject);
        
    }
    void NextScene()
    {
        // Shows the ad before loading build index 6.
        TsAdsManager.ShowUnityAd();
        SceneManager.LoadScene(06);
    }
}
