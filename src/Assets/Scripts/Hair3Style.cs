/*
 * Drives a hair-styling step. Start hides the braid layers, freezes their animators and resets
 * GameManager's arrow counters, then enables the comb button after 0.2 seconds. Pressing the comb
 * or hair-pin button disables that button and hands ITween.Moves the object's name, naming ArrowAl
 * or HairPinD as the follow-up. Those follow-ups show the shared arrow and attach Drag3Comb.
 * leftArrow and downArrow both rework the same arrow object by swapping its effect component.
 * CombBtnCount and PinBtnCount count presses and stop each sequence after five.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Hair3Style : MonoBehaviour
{
    public float r, g, b, a;
    /// <summary>
    /// AgainCombAl increments this before its check, so starting from 0 the first five calls enable
    /// the comb button and the sixth only logs.
    /// </summary>
    public int CombBtnCount;
    public GameObject Arrow;
    /// <summary>
    /// Press counter for HairPinM; HairPinD also reads it to pick which pin gets Drag3Comb, so it
    /// must not change between the press and that follow-up.
    /// </summary>
    public int PinBtnCount;
    /// <summary>
    /// Next ArrowDotU index for ArrowShow, starting at 1; it is never reset, so once it passes 7 a
    /// new run of the coroutine ends at once.
    /// </summary>
    int count = 1;

    iTweens ITween = new iTweens();

    #region Left

    /// <summary>
    /// Shows the object named Arrow at (pX, pY) with LeftArrowEffect. It first makes the arrow
    /// transparent and stops its tweens, then removes any DownArrowEffect or LeftArrowEffect so an
    /// old effect does not run beside the new one, and only after the move and the new effect does
    /// it make the arrow opaque again.
    /// </summary>
    public void leftArrow(float pX, float pY)
    {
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

    #endregion

    #region Down

    /// <summary>
    /// Same steps as leftArrow but ends with DownArrowEffect; the remove-both-then-add order keeps
    /// a single effect on the arrow.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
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

    #endregion

    void Start()
    {
        print(GameObject.Find("Comb").GetComponent<SpriteRenderer>().bounds.size);

        GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = false;
        GameObject.Find("CombBtn").GetComponent<Button>().interactable = false;

        GameManager.Instance.ArrowCircleCount = 1;
        GameManager.Instance.ArrowCount = 1;

        // Animator speed 0 freezes these braid animations where they stand.
        GameObject.Find("OtherBraidingStyle1").GetComponent<Animator>().speed = 0;
        GameObject.Find("OtherBraidingStyle2").GetComponent<Animator>().speed = 0;
        GameObject.Find("OtherBraidingStyle3").GetComponent<Animator>().speed = 0;

        GameObject.Find("Final").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        // Alpha 0 hides the braid styles and hair layers without deactivating them, so
        // GameObject.Find can still reach them by name later.
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("OtherBraidingStyle" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("HairLayer" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }

        // Resets all seven ArrowDotU animators, which ArrowShow turns on one at a time.
        for (int i = 1; i <= 7; i++)
        {
            GameObject.Find("ArrowDotU" + i).GetComponent<Animator>().SetBool("ArrowDotAnim", false);
        }

        // While inactive, the arrow cannot be found by GameObject.Find; ArrowAl reactivates it
        // before anything searches for it.
        Arrow.SetActive(false);
        StartCoroutine(BtnsShow());
    }

    IEnumerator BtnsShow()
    {

        // The 0.2 second wait delays the first AgainCombAl call, which is what makes the comb
        // button interactable again after Start disabled it.
        yield return new WaitForSeconds(0.2f);
        print("Yes");
        AgainCombAl();
    }



    #region Comb
    public void AgainCombAl()
    {
        CombBtnCount++;
        if (CombBtnCount > 5)
        {
            Debug.Log("Next");

        }
        else
        {
            GameObject.Find("CombBtn").GetComponent<Button>().interactable = true;
            // A ButtonEffect is added on each enable and destroyed in CombM, so each press cycle
            // holds one.
            GameObject.Find("CombBtn").AddComponent<ButtonEffect>();
        }
    }


    public void CombM()
    {

        GameObject.Find("CombBtn").GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("CombBtn").GetComponent<ButtonEffect>());
        // Stopping the button's tweens and zeroing its rotation returns it to rest after any tilt
        // the stopped tweens left.
        iTween.Stop(GameObject.Find("CombBtn"));
        GameObject.Find("CombBtn").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);

        // The string "ArrowAl" names the follow-up method on this gameObject; ArrowAl has no
        // direct caller in this class, so renaming it means changing this string too.
        ITween.Moves("Comb", 1.42f, 2.23f, 1f, .5f, iTween.EaseType.easeOutElastic, "ArrowAl", gameObject);



    }

    void ArrowAl()
    {
        // GameObject.Find skips inactive objects, so this reactivation must come before leftArrow
        // looks up "Arrow" by name.
        Arrow.SetActive(true);
        leftArrow(-.23f, 2.06f);
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 0);

        GameObject.Find("Comb").AddComponent<Drag3Comb>();


        // These layouts apply only when ArrowCount is 51, 52 or 53; Start set it to 1, so none of
        // them runs until that count has been raised.
        if (GameManager.Instance.ArrowCount == 51)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.13f, 0.01f, 0);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 180);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 26.51f);
            GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f, 0.7138483f, 0.7138483f);
        }
        if (GameManager.Instance.ArrowCount == 52)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.09f, -0.8f, 0);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 180);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 26.51f);
            GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f, 0.7138483f, 0.7138483f);
        }

        if (GameManager.Instance.ArrowCount == 53)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-.85f, 1.54f, 0);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 147.37f);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 2.493f);
            GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f, 0.7138483f, 0.7138483f);
        }

    }


    /// <summary>
    /// Turns on ArrowDotU1 to ArrowDotU7 one per second through the shared count field;
    /// WaitForSeconds(0) still defers the first dot to a later frame.
    /// </summary>
    IEnumerator ArrowShow()
    {
        yield return new WaitForSeconds(0);
        while (count <= 7)
        {
            print(count);
            GameObject.Find("ArrowDotU" + count).GetComponent<Animator>().SetBool("ArrowDotAnim", true);
            yield return new WaitForSeconds(1f);
            count++;
        }
    }
    #endregion

    #region HairPin
    public void HairPinM()
    {
        // The count rises before the check. Presses 1 to 4 move Hairpin1, Hairpin2s, Hairpin3s or
        // Hairpin4s, press 5 only disables the button, and from press 6 on nothing happens.
        PinBtnCount++;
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
                ITween.Moves("Hairpin1", 1.99f, 0.68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
            }
            if (PinBtnCount == 2)
            {
                ITween.Moves("Hairpin2s", 1.99f, 0.68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
            }
            if (PinBtnCount == 3)
            {
                ITween.Moves("Hairpin3s", 1.99f, 0.68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
            }
            if (PinBtnCount == 4)
            {
                ITween.Moves("Hairpin4s", 1.99f, 0.68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
            }

        }

    }

    void HairPinD()
    {
        print(GameManager.Instance.ArrowCount);

        // The rotation is set before downArrow, which never changes rotation, so the arrow keeps
        // this -90 degree turn.
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90);
        downArrow(2f, 1.54f);

        // Attaches Drag3Comb to the same pin that HairPinM just moved, matched through
        // PinBtnCount.
        if (PinBtnCount == 1)
        {
            GameObject.Find("Hairpin1").AddComponent<Drag3Comb>();
        }
        if (PinBtnCount == 2)
        {
            GameObject.Find("Hairpin2s").AddComponent<Drag3Comb>();
        }
        if (PinBtnCount == 3)
        {
            GameObject.Find("Hairpin3s").AddComponent<Drag3Comb>();
        }
        if (PinBtnCount == 4)
        {
            GameObject.Find("Hairpin4s").AddComponent<Drag3Comb>();
        }

    }


    #endregion

    void Update()
    {



        // Reapplied every frame so the screen stays in portrait.
        Screen.orientation = ScreenOrientation.Portrait;

    }

    public void NextBtn()
    {
        // Random.Range with int arguments excludes the upper bound, so these pick TaskS1 to
        // TaskS6, Front1 to Front7 and Task1 to Task11.
        GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        // string.Empty names no follow-up method, so nothing runs after this move.
        ITween.Moves("NextBtn", 2.12f, -3.83f, 1f, .2f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
    }

    void NextScene()
    {
        TsAdsManager.ShowUnityAd();
        // Loads build index 8 directly, not through LoadingScene.LoadScene.
        SceneManager.LoadScene(8);
    }
}
