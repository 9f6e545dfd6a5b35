/*
 * Drives a hair-combing and pin step in which buttons launch a tool, a guide arrow points the way,
 * and a Drag2Comb component is added to the tool. Start resets the counters and locks both
 * buttons, then after half a second AgainCombAl unlocks the comb. CombM sends the comb in and
 * names ArrowAl. HairPinM and HairPinD use PinBtnCount to choose which of four pins to bring in.
 * NextBtn plays celebration effects, and NextScene shows an ad before loading build index 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hair2Style : MonoBehaviour
{
    public float r, g, b, a;
    public int CombBtnCount;
    public GameObject Arrow;
    iTweens ITween = new iTweens();
    /// <summary>
    /// Index of the next ArrowDotU dot for ArrowShow; Start sets it to 1.
    /// </summary>
    int count = 1;
    /// <summary>
    /// Not reset in Start, so it begins at whatever value the scene or inspector gives it.
    /// </summary>
    public int PinBtnCount;
    /// <summary>
    /// Shares its reset steps with downArrow below and differs only in adding LeftArrowEffect.
    /// </summary>
    public void leftArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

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
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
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
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    void Start()
    {
          count = 1;
          CombBtnCount = 0;
          GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = false;
          GameObject.Find("CombBtn").GetComponent<Button>().interactable = false;
          // Puts the shared GameManager arrow counters at their first step; ArrowAl reads
          // ArrowCount for the 47 and 48 cases.
          GameManager.Instance.ArrowCircleCount = 1;
          GameManager.Instance.ArrowCount = 1;
          // Speed 0 freezes these animators in place until other code gives them a speed.
          GameObject.Find("OtherBraidingStyle1").GetComponent<Animator>().speed = 0f;
          GameObject.Find("Jurha1").GetComponent<Animator>().speed = 0f;
          GameObject.Find("Jurha1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
          for (int i = 1; i <= 7; i++)
          {
              GameObject.Find("ArrowDotU" + i).GetComponent<Animator>().SetBool("ArrowDotAnim",false);
          }
          Arrow.SetActive(false);
          // Defers the comb button by 0.5 seconds after the scene starts.
          StartCoroutine(BtnsShow());
    }


  IEnumerator BtnsShow()
  {
     yield return new WaitForSeconds(0.5f);
     print("Yes");
     AgainCombAl();
  }
    /// <summary>
    /// Counts comb rounds. Calls 1 to 3 unlock CombBtn and add ButtonEffect, and every later call
    /// only logs.
    /// </summary>
    public void AgainCombAl()
    {
        CombBtnCount++;
        if(CombBtnCount >3)
        {
            Debug.Log("Next");
        }
        else
        {
        GameObject.Find("CombBtn").GetComponent<Button>().interactable = true;
        GameObject.Find("CombBtn").AddComponent<ButtonEffect>();
        }
        
    }
    public void CombM()
    {
        GameObject.Find("CombBtn").GetComponent<Button>().interactable = false;
        // The effect is removed and its tweens stopped before the rotation is zeroed, so the
        // button rests upright.
        Destroy(GameObject.Find("CombBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("CombBtn"));
        GameObject.Find("CombBtn").GetComponent<RectTransform>().rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        ITween.Moves("Comb",1.42f, 2.23f, 1f, .5f, iTween.EaseType.easeOutElastic, "ArrowAl", gameObject);
        
    }
    void ArrowAl()
    {
        Arrow.SetActive(true);
        // leftArrow does not touch rotation, so the Arrow's rotation is reset here after the call.
        leftArrow(-0.23f,2.06f);
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        GameObject.Find("Comb").AddComponent<Drag2Comb>();
        // ArrowCount 47 and 48 get their own StraightArrow pose and comb rotation; any other value
        // keeps the current layout.
        if (GameManager.Instance.ArrowCount == 47)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.97f, 1.9f, 0f);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0f, 0f, 154.045f);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0f, 0f, 0.737f);
            GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f, 0.7138483f, 0.7138483f);
        }
        if (GameManager.Instance.ArrowCount == 48)
        {
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.22f, 1.31f, 0f);
            GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
            GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0f, 0f, 26.51f);
            GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f, 0.7138483f, 0.7138483f);
        }
        

    }
    /// <summary>
    /// Lights dots ArrowDotU1 to ArrowDotU7, one per second, and advances the count field. Once
    /// count reaches 8, later runs do nothing until Start resets it.
    /// </summary>
    IEnumerator ArrowShow()
    {
        yield return new WaitForSeconds(0f);
        while (count <= 7)
        {
            print(count);
            GameObject.Find("ArrowDotU" + count).GetComponent<Animator>().SetBool("ArrowDotAnim", true);
            yield return new WaitForSeconds(1f);
            count++;
            
        }
        
    }
    /// <summary>
    /// Calls 1 to 4 bring in Hairpin1, Hairpin2s, Hairpin3s or Hairpin4s. A fifth call only locks
    /// the button and removes its effect, and calls after that do nothing.
    /// </summary>
    public void HairPinM()
    {
        PinBtnCount++;
        if(PinBtnCount > 5){

        }
        else{
        GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("HairPinBtn").GetComponent<ButtonEffect>());
        iTween.Stop(GameObject.Find("HairPinBtn"));
        GameObject.Find("HairPinBtn").GetComponent<RectTransform>().rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        if (PinBtnCount == 1)
        {
            ITween.Moves("Hairpin1", 1.99f, .68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
        }
        if (PinBtnCount == 2)
        {
            ITween.Moves("Hairpin2s", 1.99f, .68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
        }
        if (PinBtnCount == 3)
        {
            ITween.Moves("Hairpin3s", 1.99f, .68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
        }
        if(PinBtnCount == 4){
        ITween.Moves("Hairpin4s", 1.99f, .68f, 1f, .5f, iTween.EaseType.easeOutElastic, "HairPinD", gameObject);
        }
        }
    }
    void HairPinD()
    {
        print(GameManager.Instance.ArrowCount);
        // Rotates the Arrow to -90 degrees before downArrow moves it, because downArrow changes
        // only position, colour and effects.
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, -90f));
        downArrow(2f,1.54f);
        // Uses the same PinBtnCount as HairPinM, so each pin that was sent in receives the drag
        // component.
        if (PinBtnCount == 1)
        {
            GameObject.Find("Hairpin1").AddComponent<Drag2Comb>();
        }
        
        if (PinBtnCount == 2)
        {
            GameObject.Find("Hairpin2s").AddComponent<Drag2Comb>();
        }
        if (PinBtnCount == 3)
        {
            GameObject.Find("Hairpin3s").AddComponent<Drag2Comb>();
        }
        if (PinBtnCount == 4)
        {
            GameObject.Find("Hairpin4s").AddComponent<Drag2Comb>();
        }
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.Portrait;
    }
    public void NextBtn()
    {
        GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        ITween.Moves("NextBtn", 2.12f, -3.83f, 1f, .2f, iTween.EaseType.easeOutElastic, "", gameObject);
    }
    void NextScene()
    {
        // The ad call comes before LoadScene in the same frame.
        TsAdsManager.ShowUnityAd();
        SceneManager.LoadScene(7);
    }
}
