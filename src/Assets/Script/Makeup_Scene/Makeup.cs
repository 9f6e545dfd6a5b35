/*
 * Drives the makeup screen. Category buttons show one of five panels and point the shared Grid2
 * scroll view at that panel's content. Grid buttons apply a lens, earring or hair sprite at once,
 * while shade and lipstick choices tween the brush or lipstick in and make it draggable. Putting
 * the brush or lipstick back sets Task1 or Task2, the three instant choices set Task3 to Task5,
 * and Update tweens NextBtn in once all five are set. Two hair styles stay locked until a rewarded
 * video finishes, and the unlock is stored in PlayerPrefs under Video1 and Video2. Scene objects
 * are looked up by name with GameObject.Find on each use, so renaming them breaks the matching
 * strings here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Makeup : MonoBehaviour
{    
    /// <summary>
    /// Set by GridShaderBtn to the chosen shade number. It is static, so every Makeup instance
    /// shares it and other code can read it without a reference.
    /// </summary>
    public static int ShaderNumber;
    public static int LipsticNumber;    

    public GameObject Shader;
    public GameObject LipStick;
    public GameObject Hairs;
    public GameObject EarRing;
    public GameObject Lense;
    /// <summary>
    /// Completion flags checked by Update. TaskAll latches once all five are true, so NextBtn is
    /// tweened in only once.
    /// </summary>
    public bool Task1,Task2,Task3,Task4,Task5,TaskAll;
    iTweens ITween = new iTweens();
    public GameObject Boxs;
    /// <summary>
    /// The video slot (1 or 2) that the pending rewarded ad unlocks. HandleShowResult builds the
    /// PlayerPrefs key from it.
    /// </summary>
    int RewardNum;

    
    public RectTransform ShaderCont;
    public RectTransform LipStickCont;
    public RectTransform HairCont;
    public RectTransform EarRingCont;
    public RectTransform LenseCont;
    public string Adds;

    /// <summary>
    /// Moves the Arrow object to (pX, pY) and restarts it as a down-pointing arrow. It is hidden
    /// and its tweens are stopped first. Any DownArrowEffect or LeftArrowEffect is removed, so only
    /// the newly added DownArrowEffect drives it.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f, 0f);
        iTween.Stop(GameObject.Find("Arrow"));
        if ((GameObject.Find("Arrow")).GetComponent<DownArrowEffect>() != null)
        {
            Destroy((GameObject.Find("Arrow")).GetComponent<DownArrowEffect>());
        }
        if ((GameObject.Find("Arrow")).GetComponent<LeftArrowEffect>() != null)
        {
            Destroy((GameObject.Find("Arrow")).GetComponent<LeftArrowEffect>());
        }
        GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Resets the task flags and the GameManager selections to 1 and hides the earrings and cheek
    /// shade. It also closes every panel, leaving Grid2 scrolling nothing until a category is
    /// picked.
    /// </summary>
    void Start()
    {       
        Task1 = false;
        Task2 = false;
        Task3 = false;
        Task4 = false;
        Task5 = false;
        TaskAll = false;

        
        GameObject.Find("body1").transform.position = new Vector3(-12.97f, 1.06f, 0);

        // The key is the object's own name, so this reads the same Video1 flag that
        // HandleShowResult writes for RewardNum 1. When the flag is set, the video overlay is
        // hidden and HairBtn9 is usable; otherwise HairBtn9 stays locked.
        if (PlayerPrefs.GetInt(GameObject.Find("Video1").name) == 1)
        {
            GameObject.Find("Video1").GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Video1").GetComponent<Button>().enabled = false;
            GameObject.Find("HairBtn9").GetComponent<Button>().interactable = true;
        }
        else 
        {
            GameObject.Find("Video1").GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Video1").GetComponent<Button>().interactable = true;
            GameObject.Find("HairBtn9").GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetInt(GameObject.Find("Video2").name) == 1)
        {
            GameObject.Find("Video2").GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Video2").GetComponent<Button>().enabled = false;
            GameObject.Find("HairBtn10").GetComponent<Button>().interactable = true;
        }
        else
        {
            GameObject.Find("Video2").GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Video2").GetComponent<Button>().interactable = true;
            GameObject.Find("HairBtn10").GetComponent<Button>().interactable = false;
        }
        GameManager.Instance.Shader = 1;
        GameManager.Instance.lense = 1;
        GameManager.Instance.Lips = 1;
        GameManager.Instance.Hair = 1;
        GameManager.Instance.EarRing = 1;
        GameObject.Find("EarRings").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

        Shader.SetActive(false);
        LipStick.SetActive(false);
        Hairs.SetActive(false);
        EarRing.SetActive(false);
        Lense.SetActive(false);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = null;
    }   

    /// <summary>
    /// Opens the shade panel. If the brush is still draggable from an earlier shade, its DragMakeup
    /// and BoxCollider are removed. The lipstick is tweened back to its rest point (-5.66, -0.6),
    /// the same spot GridLipStickBtn starts it from.
    /// </summary>
    public void ShadersBtn()
    {
        Shader.SetActive(true);
        LipStick.SetActive(false);
        Hairs.SetActive(false);
        EarRing.SetActive(false);
        Lense.SetActive(false);
        if (GameObject.Find("Brush").GetComponent<DragMakeup>() != null)
        {
            Destroy((GameObject.Find("Brush")).GetComponent<DragMakeup>());
            Destroy((GameObject.Find("Brush")).GetComponent<BoxCollider>());
        }
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = ShaderCont;
        ITween.Moves("LipStick", -5.66f, -0.6f, .5f, 0f, iTween.EaseType.easeInElastic, string.Empty, this.gameObject);
    }
  
    /// <summary>
    /// Opens the lipstick panel. A lipstick that is still draggable was picked but not put back, so
    /// LipStickBtn1 to 10 are re-enabled and its drag parts are stripped. The brush is sent to its
    /// rest point (-4.09, -1.12).
    /// </summary>
    public void LipStickBtn()
    {
        print("ysesssssssss");
        Shader.SetActive(false);
        LipStick.SetActive(true);
        Hairs.SetActive(false);
        EarRing.SetActive(false);
        Lense.SetActive(false);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = LipStickCont;
        if (GameObject.Find("LipStick").GetComponent<DragMakeup>() != null)
        {
            for (int i = 1; i <= 10; i++)
            {
                GameObject.Find("LipStickBtn" + i).GetComponent<Button>().enabled = true;

            }
            Destroy((GameObject.Find("LipStick")).GetComponent<DragMakeup>());
            Destroy((GameObject.Find("LipStick")).GetComponent<BoxCollider>());
        }
        ITween.Moves("Brush", -4.09f, -1.12f, .5f, 0f, iTween.EaseType.easeInElastic, string.Empty, this.gameObject);
    }

    /// <summary>
    /// Like the other category buttons, this activates only its own panel and swaps the Grid2
    /// content, so one scroll view serves all five panels.
    /// </summary>
    public void HairBtn()
    {
        Shader.SetActive(false);
        LipStick.SetActive(false);
        Hairs.SetActive(true);
        EarRing.SetActive(false);
        Lense.SetActive(false);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = HairCont;
    }
   
    public void EarRingBtn()
    {
        Shader.SetActive(false);
        LipStick.SetActive(false);
        Hairs.SetActive(false);
        EarRing.SetActive(true);
        Lense.SetActive(false);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = EarRingCont;
    }
   
    public void LenseBtn()
    {
        Shader.SetActive(false);
        LipStick.SetActive(false);
        Hairs.SetActive(false);
        EarRing.SetActive(false);
        Lense.SetActive(true);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = LenseCont;
    }
   
    /// <summary>
    /// Starts a shade stroke. The ten shade covers and both kits are locked until ShaderBtnAgainAL
    /// runs. The cheek sprite is loaded by number but kept at alpha 0; for example, 3 loads
    /// Makeup/cheekShades/CheekShade3. The brush is snapped to rest, then tweened out after 0.2 s
    /// with BrushD named as the next step.
    /// </summary>
    public void GridShaderBtn(int ShaderNum)
    {
        for (int i = 1; i <= 10; i++)
        {
            GameObject.Find("Shade" + i + "Cover").GetComponent<Button>().enabled = false;

        }
        
        GameObject.Find("Kit1").GetComponent<Button>().interactable = false;
        GameObject.Find("Kit2").GetComponent<Button>().interactable = false;
        ShaderNumber = ShaderNum;       
        GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);       
        GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/cheekShades/CheekShade" + ShaderNum);
        GameObject.Find("Brush").transform.localPosition = new Vector3(-4.09f, -1.12f, 0);
        ITween.Moves("Brush", -1.12f, -0.98f, 1f, 0.2f, iTween.EaseType.easeOutElastic, "BrushD", this.gameObject);
    }
   
    /// <summary>
    /// Makes the brush draggable once it has arrived. The null check keeps a repeat call from
    /// stacking a second DragMakeup and ButtonEffect.
    /// </summary>
    void BrushD()
    {        
        if (GameObject.Find("Brush").GetComponent<DragMakeup>() == null)
        {
            GameObject.Find("Brush").AddComponent<DragMakeup>();
            GameObject.Find("Brush").AddComponent<ButtonEffect>();
        }        
    }
    /// <summary>
    /// Follows the same pattern as GridShaderBtn for lipstick. The colour number goes to
    /// GameManager.LipSticksClr and the lipstick sprite changes to match. The stick then tweens
    /// from (-5.66, -0.6) to (-2.42, -0.6), after which LipStickD makes it draggable.
    /// </summary>
    public void GridLipStickBtn(int LipStickNum)
    {
        print("*************"+LipStickNum);
        GameObject.Find("Kit1").GetComponent<Button>().interactable = false;
        GameObject.Find("Kit2").GetComponent<Button>().interactable = false;
        for (int i = 1; i <= 10; i++)
        {
            GameObject.Find("LipStickBtn" + i).GetComponent<Button>().enabled = false;
        }
        GameManager.Instance.LipSticksClr = LipStickNum;
        GameObject.Find("LipStick").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/lips/lipsticks/LipStick" + LipStickNum);
        GameObject.Find("LipStick").transform.localPosition = new Vector3(-5.66f, -0.6f, 0);        
        ITween.Moves("LipStick", -2.42f, -0.6f, 1f, 0.2f, iTween.EaseType.easeOutElastic, "LipStickD", this.gameObject);

    }
   
    void LipStickD()
    {
        if (GameObject.Find("LipStick").GetComponent<DragMakeup>() == null)
        {
            GameObject.Find("LipStick").AddComponent<DragMakeup>();
            GameObject.Find("LipStick").AddComponent<ScaleBtnEffect>();
        }
    }
   
    /// <summary>
    /// Lens, earring and hair choices take effect immediately. Each stores its number in
    /// GameManager, sets its task flag, plays a random sparkle and two random sounds, and swaps the
    /// sprite. Random.Range with ints excludes the upper bound, so TaskS picks 1 to 6, Front 1 to 7
    /// and Task 1 to 11.
    /// </summary>
    public void GridLenseBtn(int LenseNum)
    {
        GameManager.Instance.lense = LenseNum;
        Task3 = true;
        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        GameObject.Find("Lense").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/lense/Lense" + GameManager.Instance.lense);
    }
    public void GridRingBtn(int EarRingNum)
    {
        // Start leaves the earrings transparent, so the first choice also makes them visible.
        GameObject.Find("EarRings").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameManager.Instance.EarRing = EarRingNum;
        Task4 = true;
        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        GameObject.Find("EarRings").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/earRing/EarRing" + GameManager.Instance.EarRing);
    }
    public void GridHairBtn(int HairNum)
    {
        GameManager.Instance.Hair = HairNum;
        Task5 = true;
        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/hairs/HairDeco" + GameManager.Instance.Hair);
    }
    /// <summary>
    /// Re-applies portrait orientation every frame.
    /// </summary>
    void Update()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        if (!TaskAll)
        {
            // Task1 and Task2 come from putting the brush and lipstick back; Task3 to Task5 come
            // from the lens, earring and hair choices.
            if (Task1 && Task2 && Task3 && Task4 && Task5)
            {
                ITween.Moves("NextBtn", 0.94f, -1.48f, 1f, 0.2f, iTween.EaseType.easeOutElastic,string.Empty, this.gameObject);
                TaskAll = true;
            }
        }
    }   

 
    /// <summary>
    /// Counts the shade task as done and returns the brush to rest. ShaderBtnAgainAL then unlocks
    /// the controls that GridShaderBtn locked.
    /// </summary>
    public void BrushBack()
    {
        Task1 = true;
        ITween.Moves("Brush", -4.09f, -1.12f, .5f, 0f, iTween.EaseType.easeInElastic, "ShaderBtnAgainAL", this.gameObject);
    }
   
    void ShaderBtnAgainAL()
    {
        GameObject.Find("Kit1").GetComponent<Button>().interactable = true;
        GameObject.Find("Kit2").GetComponent<Button>().interactable = true;
        // Shade covers are re-enabled only while the shade panel is still open.
        if (Shader.activeSelf)
        {
            for (int i = 1; i <= 10; i++)
            {
                GameObject.Find("Shade" + i + "Cover").GetComponent<Button>().enabled = true;
            }
        }
     
    }
   
    /// <summary>
    /// Marks the lipstick task done and returns the stick to its start point. LipStickBtnAgainAL
    /// then unlocks the kits and, if the lipstick panel is open, the colour buttons.
    /// </summary>
    public void LipStickBack()
    {
        Task2 = true;
        ITween.Moves("LipStick", -5.66f, -0.6f, .5f, 0f, iTween.EaseType.easeInElastic, "LipStickBtnAgainAL", this.gameObject);
    }
   
    void LipStickBtnAgainAL()
    {
        print("as");
        GameObject.Find("Kit1").GetComponent<Button>().interactable = true;
        GameObject.Find("Kit2").GetComponent<Button>().interactable = true;
        if (LipStick.activeSelf)
        {
            for (int i = 1; i <= 10; i++)
            {
                GameObject.Find("LipStickBtn" + i).GetComponent<Button>().enabled = true;

            }

        }
    }
    /// <summary>
    /// Plays a rewarded video for hair slot num (1 or 2) if one is ready, remembering num for the
    /// result callback. If no ad is ready, it shows Boxs instead.
    /// </summary>
    public void ShowRewardedAd(int num)
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Debug.Log("ffff");
            RewardNum = num;
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            Boxs.SetActive(true);
            Debug.Log("ffff2");
        }
    }
    /// <summary>
    /// Only a finished ad unlocks anything. For example, after ShowRewardedAd(2), RewardNum is 2
    /// and Video2 is set to 1, so the Video2 check hides that overlay and enables HairBtn10. The
    /// Video1 check also runs and repeats its unlock if slot 1 was already earned. Skipped or
    /// failed ads only close Boxs.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                PlayerPrefs.SetInt("Video" + RewardNum, 1);
                if (PlayerPrefs.GetInt(GameObject.Find("Video1").name) == 1)
                {
                    // The flag is saved to disk only inside these checks.
                    PlayerPrefs.Save();
                    GameObject.Find("Video1").GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("Video1").GetComponent<Button>().enabled = false;
                    GameObject.Find("HairBtn9").GetComponent<Button>().interactable = true;
                }
                if (PlayerPrefs.GetInt(GameObject.Find("Video2").name) == 1)
                {
                    PlayerPrefs.Save();
                    GameObject.Find("Video2").GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("Video2").GetComponent<Button>().enabled = false;
                    GameObject.Find("HairBtn10").GetComponent<Button>().interactable = true;
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                Boxs.SetActive(false);
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                Boxs.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Closes Boxs and makes LipStickBtn1 to LipStickBtn7 interactable again.
    /// </summary>
    void OKBtn()
    {
        Boxs.SetActive(false);
        for (int i = 1; i <8; i++)
        {
            GameObject.Find("LipStickBtn" + i).GetComponent<Button>().interactable = true;
        }
    }
    /// <summary>
    /// Loads the scene at build index 10.
    /// </summary>
    void NextScene()
    {
        SceneManager.LoadScene(10);
    }
}
