/*
 * Drags one of two makeup tools, "Brush" or "LipStick", and applies it while it is held inside a
 * face sprite's bounds. The brush fades "CheekShade1" in. The lipstick fades "Lips" out, swaps in
 * the sprite for the chosen lipstick colour, then fades it back in. On completion the tool stores
 * a number on GameManager.Instance, hides the arrow, plays effects, removes its own script and
 * collider, and notifies the Makeup component. Press and release turn the tool's idle effect off
 * and on and restore its resting position and sorting order.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragMakeup : MonoBehaviour
{
    public Vector3 Pos;
    public int Sort;
    /// <summary>
    /// Lipstick phase flags: first stays true while Lips is fading out, and sec stays true while
    /// the new sprite fades in. Both are public and keep their values across presses.
    /// </summary>
    public bool first = true;
    public bool sec = true;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
	// Use this for initialization
	void Start () {
        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }
    Vector3 screenPoint;
    Vector3 offset;
    /// <summary>
    /// Same movement check as in the decoration drag: a brush step counts only on frames where the
    /// tool has moved since myPos was recorded, which is roughly every second frame while it keeps
    /// moving.
    /// </summary>
    public Vector3 myPos;
    int posSaved;
    int workedAtPos;
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "Brush")
        {
            GetComponent<SpriteRenderer>().sortingOrder = 50;
            // Removing ButtonEffect and stopping iTween halts the brush's idle animation, and the
            // next line zeroes any rotation it left.
            Destroy(gameObject.GetComponent<ButtonEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("Makeup").GetComponent<Makeup>().downArrow(-0.54f,0.77f);
        }
        if (gameObject.transform.name == "LipStick")
        {
            GetComponent<SpriteRenderer>().sortingOrder = 50;
            // The lipstick's idle effect is ScaleBtnEffect, so its scale is reset to 1 instead of
            // its rotation.
            Destroy(gameObject.GetComponent<ScaleBtnEffect>());
            iTween.Stop(gameObject);
            gameObject.transform.localScale=new Vector3(1,1,1);
            GameObject.Find("Makeup").GetComponent<Makeup>().downArrow(-0.46f, 0.23f);
        }
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {
        Vector3 nowScreenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 nowWorldPos = Camera.main.ScreenToWorldPoint(nowScreenPos) + offset;
        if (posSaved == 0)
        {
            myPos = transform.position;
            posSaved = 1;
        }
        if(myPos!=transform.position)
        {
            posSaved = 0;
            workedAtPos = 0;
        }
        gameObject.transform.position = new Vector3(nowWorldPos.x, nowWorldPos.y, 0);
        if (gameObject.transform.name == "Brush" &&workedAtPos ==0)
        {
            if (GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Debug.Log("Yes");
                if (GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().color.a < 1)
                {
                    // Alpha rises by 0.02 per counted frame, so starting from 0 about 50 steps
                    // make the cheek shade fully opaque.
                    GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().color = new Color(1,1,1, GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().color.a+0.02f);
                }
                else
                {
                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                    GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                    // Copies the current Makeup.ShaderNumber to the GameManager before this
                    // component removes itself.
                    GameManager.Instance.brushesClr = Makeup.ShaderNumber;
                    print(GameManager.Instance.brushesClr);
                    Destroy(gameObject.GetComponent<DragMakeup>());
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    GameObject.Find("Makeup").GetComponent<Makeup>().BrushBack();
                }
            }
            workedAtPos = 1;
        }
        // Nothing in this branch sets workedAtPos to 1, so the lipstick takes a step on every drag
        // frame inside Lips.
        if (gameObject.transform.name == "LipStick"&&workedAtPos ==0)
        {
            if (GameObject.Find("Lips").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                if (GameObject.Find("Lips").GetComponent<SpriteRenderer>().color.a > 0 && first == true)
                {
                    // Phase one: alpha drops by 0.008 per frame, so going from fully opaque to 0
                    // takes about 125 frames.
                    GameObject.Find("Lips").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Lips").GetComponent<SpriteRenderer>().color.a -0.008f);
                }
                else
                {
                    first = false;
                    // The sprite is chosen by colour, so LipSticksClr 2 loads "Makeup/lips/Lips2".
                    // This load runs again on every phase-two frame.
                    GameObject.Find("Lips").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/lips/Lips"+GameManager.Instance.LipSticksClr);                   
                    if (GameObject.Find("Lips").GetComponent<SpriteRenderer>().color.a < 1 && sec == true)
                    {
                        Debug.Log("yes2");
                        // Phase two: alpha climbs by 0.01 per frame, so it takes about 100 frames
                        // to reach full opacity.
                        GameObject.Find("Lips").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Lips").GetComponent<SpriteRenderer>().color.a + 0.01f);
                    }
                    else
                    {
                        // Stores Makeup.LipsticNumber in Lips, gives "LipsF" the same colour
                        // sprite, and clears sec before the component is removed.
                        GameManager.Instance.Lips = Makeup.LipsticNumber;
                        print(GameManager.Instance.LipSticksClr);
                        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                        GameObject.Find("LipsF").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/lips/Lips" + GameManager.Instance.LipSticksClr);
                        sec = false;
                        Destroy(gameObject.GetComponent<DragMakeup>());
                        Destroy(gameObject.GetComponent<BoxCollider>());
                        GameObject.Find("Makeup").GetComponent<Makeup>().LipStickBack();
                    }
                }
            }
        }
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        // Each tool gets back its own idle effect, sorting order and resting position, while the
        // arrow goes to the same coordinates for both tools.
        if (gameObject.transform.name == "Brush")
        {
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Makeup").GetComponent<Makeup>().downArrow(12f, 1.07f);
            GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "LipStick")
        {
            gameObject.AddComponent<ScaleBtnEffect>();
            GameObject.Find("Makeup").GetComponent<Makeup>().downArrow(12f, 1.07f);
            GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
