/*
 * Runs the decoration screen for a five-part braid: ribbon, 43 diamond slots and a five-step paint
 * sequence. Tab methods toggle the panels and retarget the Grid2 ScrollRect. RibbonBtn(int) and
 * DiamondBtn(int) apply sprites and raise Task1 or Task2. PaintBtn advances the static Counter to
 * colour one braid part per pick, and BrushB raises Task3 once five picks are in. Update waits for
 * all three flags and brings in NextBtn a single time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hair3Decoration : MonoBehaviour
{
    public GameObject Ribon;
    public GameObject Diamond;
    public GameObject Clr;
    public RectTransform RibonCont,DiamondCont,ClrCont;
    public bool Task1, Task2, Task3, TaskAll;
    /// <summary>
    /// Separate from the Hair2Decoration counter; as a static it outlives scene loads until Start
    /// zeroes it.
    /// </summary>
    public static int Counter;
    iTweens ITween = new iTweens();
    /// <summary>
    /// Clears both arrow effect components and tweens, moves the Arrow to the given world point,
    /// and restarts DownArrowEffect with the Arrow made visible again.
    /// </summary>
    public void downArrow(float pX,float pY) 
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
            Task1         =   false;
            Task2         =   false;
            Task3         =   false;
            TaskAll       =   false;
            GameObject.Find("Ribbon").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            // Slots Dimond1 to Dimond43 are hidden until a diamond is chosen; a missing slot makes
            // Find return null.
            for (int i = 1; i <= 43; i++)
            {
                GameObject.Find("Dimond" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            }
            Counter = 0;
            Ribon.SetActive(false);
            Diamond.SetActive(false);
            Clr.SetActive(false);
        }

    public void RibonBtn()
    {
        Ribon.SetActive(true);
        Diamond.SetActive(false);
        Clr.SetActive(false);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = RibonCont;
    }
    public void DiamondBtn()
    {
        Ribon.SetActive(false);
        Diamond.SetActive(true);
        Clr.SetActive(false);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = DiamondCont;
    }
    public void ColorBtn()
    {
        Ribon.SetActive(false);
        Diamond.SetActive(false);
        Clr.SetActive(true);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = ClrCont;
    }
    /// <summary>
    /// Random.Range excludes the upper bound, giving TaskS1 to TaskS6, Front1 to Front7 and Task1
    /// to Task11.
    /// </summary>
    public void RibbonBtn(int RibbonNum)
    {
        GameObject.Find("Ribbon").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Task1 = true;
        GameObject.Find("TaskP").transform.localPosition = new Vector3(-0.16f, 0.5f, 0f);
        GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        GameObject.Find("Ribbon").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/ribbons/Ribbon" + RibbonNum);
    }
    public void DiamondBtn(int DiamontNum)
    {
        Task2 = true;
        for (int i = 1; i <= 43; i++)
        {
            GameObject.Find("Dimond" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
        GameObject.Find("TaskP").transform.localPosition = new Vector3(-0.16f, 0.5f, 0f);
        GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        // Loads the same sprite into every slot; for example DiamontNum 2 loads DimondGrid/Dimond2
        // into all 43.
        for (int i = 1; i <= 43; i++)
        {
            GameObject.Find("Dimond" + i).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/diamonds/DimondGrid/Dimond" + DiamontNum);
        }
    }
    public void PaintBtn(int PaintNum)
    {
        // Bowls stay locked until BrushB re-enables the ContentBowl buttons.
        for (int i = 1; i <=  5; i++)
        {
            GameObject.Find("Bowl" +i).GetComponent<Button>().interactable=false;
        }

        // Pick 1 uses BraidingClr2/Hair2Clr, picks 2 and 3 use BraidingClr1/Braid1Clr, and picks 4
        // and 5 use Braid3Hair. Each pick's number is stored in the Braid1ColorCount field
        // matching its part.
        Counter++;
        if (Counter > 4)
        {
            // Picks after the fifth change no braid part, but the brush is still retinted and
            // moved.
            print("Next");
            if (Counter == 5)
            {
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/Braid3Hair" + PaintNum);
                GameManager.Instance.Braid1ColorCount5 = PaintNum;
            }
        }
        else
        {

            if (Counter == 1)
            {
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr2/Hair2Clr" + PaintNum);
                GameManager.Instance.Braid1ColorCount1 = PaintNum;
            }
            if (Counter == 2)
            {
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/Braid1Clr" + PaintNum);
                GameManager.Instance.Braid1ColorCount2 = PaintNum;
            }
            if (Counter == 3)
            {
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/Braid1Clr" + PaintNum);
                GameManager.Instance.Braid1ColorCount3 = PaintNum;
            }
            if (Counter == 4)
            {
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/Braid3Hair" + PaintNum);
                GameManager.Instance.Braid1ColorCount4 = PaintNum;
            }
        }
        GameObject.Find("ClrBrush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/colors/ClrBowlGrid/brushes/ClrBrush" + PaintNum);
        // Passes the name BrushD and this gameObject as target to the tween call.
        ITween.Moves("ClrBrush", -1.47f, -3.31f, 1f, .2f, iTween.EaseType.easeOutElastic, "BrushD", gameObject);
    }
    void BrushD()
    {
        // Each call adds another Drag3Decoration and ButtonEffect to the brush.
        GameObject.Find("ClrBrush").AddComponent<Drag3Decoration>();
        GameObject.Find("ClrBrush").AddComponent<ButtonEffect>();
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.Portrait;

        // TaskAll latches after the first success so the NextBtn tween is not restarted every
        // frame.
        if (!TaskAll)
        {
            if (Task1 && Task2 && Task3)
            {
                ITween.Moves("NextBtn", 2.12f, -3.83f, 1f, .2f, iTween.EaseType.easeOutElastic, "", gameObject);
                TaskAll = true;
            }
        }
    }
    public void BrushB()
    {
        ITween.Moves("ClrBrush", -1.1f, -6.54f, 1f, .2f, iTween.EaseType.easeInElastic, "", gameObject);
        // The threshold of 4 matches PaintBtn's five parts: after the fifth pick the bowls lock
        // for good and Task3 is set.
        if(Counter > 4)
        {
            Task3 = true;
            int ChildCount = GameObject.Find("Grid2").transform.Find("ContentBowl").childCount;
            for (int i = 0; i < ChildCount; i++)
            {
                GameObject.Find("Grid2").transform.Find("ContentBowl").GetChild(i).gameObject.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            int ChildCount = GameObject.Find("Grid2").transform.Find("ContentBowl").childCount;
            for (int i = 0; i < ChildCount; i++)
            {
                GameObject.Find("Grid2").transform.Find("ContentBowl").GetChild(i).gameObject.GetComponent<Button>().interactable = true;;
            }
        }
    }

    void AgainBtnAL()
    {
        for (int i = 1; i <=  5; i++)
        {
            GameObject.Find("Bowl" +i).GetComponent<Button>().interactable=true;
        }
    }

    void NextScene()
    {
        // body1 is marked to survive the load of build index 9.
        DontDestroyOnLoad(GameObject.Find("body1"));
        SceneManager.LoadScene(9);
    }
}
