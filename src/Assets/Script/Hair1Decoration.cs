/*
 * Runs the hair decoration step, where the player adds a ribbon, a diamond set and braid paint
 * colours, and unlocks the next button once all three are done. Three tab methods switch which
 * item panel is shown and which container the Grid2 scroll view scrolls. The item buttons mark
 * Task1 and Task2 directly. Painting is a loop: PaintBtn locks the bowls, counts a stroke and
 * flies the brush in. BrushB sends the brush back and either unlocks the bowls or, after six
 * strokes, sets Task3. Update watches the three task flags, and the static Counter links the paint
 * strokes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hair1Decoration : MonoBehaviour
{
    /// <summary>
    /// Item panels, each shown by its tab method; they are held as fields because GameObject.Find
    /// cannot locate them while inactive.
    /// </summary>
    public GameObject Ribon, Diamond, Clr;
    public RectTransform RibonCont, DiamondCont, ClrCont;
    iTweens ITween = new iTweens();
    /// <summary>
    /// Task1 is set by a ribbon choice, Task2 by a diamond choice and Task3 by the sixth paint
    /// stroke; TaskAll latches once Update has shown NextBtn.
    /// </summary>
    public bool Task1, Task2, Task3, TaskAll;

    /// <summary>
    /// Number of paint strokes so far; it is static, so Start resets it to 0 each time the scene
    /// loads.
    /// </summary>
    public static int Counter = 0;

    public void downArrow(float pX, float pY)
    {

        // Hides the hint arrow, stops its tweens and removes either arrow effect, so that only one
        // effect ever drives the arrow at its new position.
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
    // Use this for initialization
    void Start()
    {

        Task1 = false;
        Task2 = false;
        Task3 = false;
        TaskAll = false;
        // Ribbon and the diamonds are hidden with zero alpha instead of SetActive(false), so later
        // GameObject.Find calls by name still reach them.
        GameObject.Find("Ribbon").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        for (int i = 1; i <= 17; i++)
        {
            GameObject.Find("Dimond" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }

        Counter = 0;
        // Only the tab methods show a panel, so all three start hidden.
        Ribon.SetActive(false);
        Diamond.SetActive(false);
        Clr.SetActive(false);
    }
    // RibonBtn
    public void RibonBtn()
    {
        Ribon.SetActive(true);
        Diamond.SetActive(false);
        Clr.SetActive(false);
        // Points the shared ScrollRect at the container of the visible panel; otherwise scrolling
        // would move a hidden list.
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = RibonCont;
    }
    // DiamondBtn
    public void DiamondBtn()
    {
        Ribon.SetActive(false);
        Diamond.SetActive(true);
        Clr.SetActive(false);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = DiamondCont;
    }
    // ClrBtn
    public void ColorBtn()
    {
        Ribon.SetActive(false);
        Diamond.SetActive(false);
        Clr.SetActive(true);
        GameObject.Find("Grid2").GetComponent<ScrollRect>().content = ClrCont;
    }
    // Function For Buttons Of Ribons
    public void RibbonBtn(int RibbonNum)
    {
        // Any ribbon choice completes Task1, even if the ribbon is changed again later.
        Task1 = true;
        GameObject.Find("Ribbon").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("TaskP").transform.localPosition = new Vector3(-0.16f, 0.5f, 0);
        // Random.Range with ints excludes its upper bound, so this plays TaskS1–TaskS6, then
        // Front1–Front7 and Task1–Task11.
        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

        // For example, RibbonNum 3 loads "Decoration/ribbons/Ribbon3".
        GameObject.Find("Ribbon").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/ribbons/Ribbon" + RibbonNum);
    }

    // Function For Buttions Of Diamonds
    public void DiamondBtn(int DiamontNum)
    {
        Task2 = true;
        for (int i = 1; i <= 17; i++)
        {
            GameObject.Find("Dimond" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        }

        GameObject.Find("TaskP").transform.localPosition = new Vector3(-0.16f, 0.5f, 0);
        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
        for (int i = 1; i <= 17; i++)
        {
            // All 17 diamond slots get the same sprite, for example "Dimond2" for DiamontNum 2.
            GameObject.Find("Dimond" + i).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/diamonds/DimondGrid/Dimond" + DiamontNum);
        }
    }

    // Function For Buttons Of Paints
    public void PaintBtn(int PaintNum)
    {
        // Locks the bowls for the whole brush stroke; BrushB unlocks them again.
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("Bowl" + i).GetComponent<Button>().interactable = false;
        }

        Counter++;
        // Strokes 1–5 colour layers Hair1BraidingClr1–5, and stroke 6 colours layer 6 with the
        // Jurah sprite set. From stroke 7 on, only "Next" is printed, but the brush below still
        // flies in.
        if (Counter > 5)
        {
            print("Next");
            if (Counter == 6)
            {
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/JurahClr" + PaintNum);
                GameManager.Instance.Braid1ColorCount6 = PaintNum;
                for (int i = 1; i <= 5; i++)
                {
                    GameObject.Find("Bowl" + i).GetComponent<Button>().interactable = false;
                }
            }
        }
        else
        {
            if (Counter == 1)
            {
                // The first stroke uses the HairClr sprite set; strokes 2–5 use Braid1Clr. Each
                // choice is saved in its own GameManager field.
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/HairClr" + PaintNum);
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
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/Braid1Clr" + PaintNum);
                GameManager.Instance.Braid1ColorCount4 = PaintNum;
            }
            if (Counter == 5)
            {
                GameObject.Find("Hair1BraidingClr" + Counter).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/BraidingClr1/Braid1Clr" + PaintNum);
                GameManager.Instance.Braid1ColorCount5 = PaintNum;
            }
        }
        // Recolours the brush to the chosen paint and moves it in, passing "BrushD" by name to
        // Moves.
        GameObject.Find("ClrBrush").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Decoration/colors/ClrBowlGrid/brushes/ClrBrush" + PaintNum);
        ITween.Moves("ClrBrush", -1.47f, -3.31f, 1f, 0.2f, iTween.EaseType.easeOutElastic, "BrushD", this.gameObject);
    }
    void BrushD()
    {
        // Gives the brush its drag and button effects only after it has been moved in.
        GameObject.Find("ClrBrush").AddComponent<DragDecoration>();
        GameObject.Find("ClrBrush").AddComponent<ButtonEffect>();
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        // TaskAll makes the NextBtn move run only once, instead of on every frame after all three
        // tasks are done.
        if (TaskAll == false)
        {
            if (Task1 == true && Task2 == true && Task3 == true)
            {
                ITween.Moves("NextBtn", 2.12f, -3.83f, 1f, 0.2f, iTween.EaseType.easeOutElastic, "", this.gameObject);
                TaskAll = true;
            }
        }

    }
    // Brush BackF
    public void BrushB() {
        ITween.Moves("ClrBrush", -1.1f, -6.54f, 1f, 0.2f, iTween.EaseType.easeInElastic, "", this.gameObject);
        if (Counter > 5)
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
                GameObject.Find("Grid2").transform.Find("ContentBowl").GetChild(i).gameObject.GetComponent<Button>().interactable = true;

            }
        }
    }

    void NextScene()
    {
        // Keeps body1 alive through the load of build index 9.
        DontDestroyOnLoad(GameObject.Find("body1"));
        SceneManager.LoadScene(9);
        Debug.Log("Done");
    }

}
