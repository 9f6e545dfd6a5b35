/*
 * Drags a decoration tool. When the tool is "ClrBrush", rubbing it over the "Hair1BraidingClr"
 * sprite chosen by Hair1Decoration.Counter fades that sprite in. OnMouseDown lifts the tool,
 * removes its ButtonEffect, stops its iTween motion and sends the guide arrow to the current
 * step's target. OnMouseDrag follows the pointer, adds opacity, and finishes the step once the
 * sprite is fully opaque. OnMouseUp adds the ButtonEffect back and restores the resting sorting
 * order and position.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class DragDecoration : MonoBehaviour
{
    public Vector3 Pos;
    public int Sort;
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
    /// Together with posSaved and workedAtPos, this limits colouring to frames where the tool has
    /// moved. Trace: frame one saves p0 and colours; frame two finds the tool at p1, which differs
    /// from p0, so it clears both flags and colours; frame three saves the new position and skips.
    /// Holding still leaves workedAtPos at 1, so nothing is added.
    /// </summary>
    public Vector3 myPos;
    int posSaved;
    int workedAtPos;
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        GetComponent<SpriteRenderer>().sortingOrder = 50;
        // Removing ButtonEffect and stopping iTween halts the idle animation for the drag, and the
        // next line zeroes any rotation it left.
        Destroy(gameObject.GetComponent<ButtonEffect>());
        iTween.Stop(gameObject);
        gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
        // Counter selects one of six arrow targets; any other value leaves the arrow where it was.
        if(Hair1Decoration.Counter ==1)
        {
            GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().downArrow(-0.11f,1.07f);
        }
        if (Hair1Decoration.Counter == 2)
        {
            GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().downArrow(0.62f, 2.28f);
        }
        if (Hair1Decoration.Counter == 3)
        {
            GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().downArrow(1.21f, 1.22f);
        }
        if (Hair1Decoration.Counter == 4)
        {
            GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().downArrow(-1.02f,2.46f);
        }
        if (Hair1Decoration.Counter == 5)
        {
            GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().downArrow(-1.52f, 1.48f);
        }
        if (Hair1Decoration.Counter == 6)
        {
            GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().downArrow(-0.07f, -0.07f);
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
        gameObject.transform.position = new Vector3(nowWorldPos.x, nowWorldPos.y,0);  
        if (gameObject.transform.name=="ClrBrush"&&workedAtPos==0)
        {
            // Counter also names the target, so Counter 3 looks up "Hair1BraidingClr3". The tool's
            // position must lie inside that sprite's world bounds.
            if(GameObject.Find("Hair1BraidingClr" + Hair1Decoration.Counter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
            if (GameObject.Find("Hair1BraidingClr"+Hair1Decoration.Counter).GetComponent<SpriteRenderer>().color.a < 1)
            {
                // Each counted frame adds 0.008 to alpha and resets the tint to white, so starting
                // from alpha 0 about 125 steps are needed.
                GameObject.Find("Hair1BraidingClr" + Hair1Decoration.Counter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("Hair1BraidingClr" + Hair1Decoration.Counter).GetComponent<SpriteRenderer>().color.a + 0.008f);
                }
                else
                {
                    // On completion TaskP is moved to the target's x and y, a random particle
                    // effect and two random sounds play, and the arrow is hidden. This script and
                    // the collider are then removed, so the brush can't be dragged again, before
                    // BrushB is called.
                    GameObject.Find("TaskP").transform.localPosition = new Vector3(GameObject.Find("Hair1BraidingClr" + Hair1Decoration.Counter).transform.position.x, GameObject.Find("Hair1BraidingClr" + Hair1Decoration.Counter).transform.position.y,0);
                    GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                    GameObject.Find("Front"+UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
				GameObject.Find("Task"+UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();
                    GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                    Destroy(gameObject.GetComponent<DragDecoration>());
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().BrushB();
                }
            }
            workedAtPos = 1;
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
               gameObject.AddComponent<ButtonEffect>();
        // The arrow goes to the same coordinates on release, whatever the Counter.
        GameObject.Find("Hair1Decoration").GetComponent<Hair1Decoration>().downArrow(12f,1.07f);
        GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition = Pos;
        if (ActionUpEvent!=null)
        {
            ActionUpEvent();
        }

    }
}
