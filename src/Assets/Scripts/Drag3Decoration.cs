/*
 * Drags a decoration tool; when the tool is named ClrBrush it gradually fades in the overlay
 * Hair1BraidingClr<n>, where n is the static Hair3Decoration.Counter, while the brush moves over
 * it. A press stops the tool's ButtonEffect and iTween motion and points the arrow for the current
 * Counter. A release re-adds ButtonEffect and restores Pos and Sort. At full alpha, effects play,
 * dragging is removed and Hair3Decoration.BrushB is called.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class Drag3Decoration : MonoBehaviour {

    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 myPos;
    /// <summary>
    /// posSaved and workedAtPos gate the brush test so it only runs after the brush has actually
    /// moved; while it is held still, no colour is added.
    /// </summary>
    int posSaved = 0;
    int workedAtPos = 0;
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;
    public Vector3 Pos;
    public int Sort;

    void Start()
    {
        Pos = transform.localPosition;
        Sort = this.GetComponent<SpriteRenderer>().sortingOrder;
    }

    void OnMouseDown()
    {

        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();

        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;

        // The hover effect is removed and tweens are stopped so they do not move or rotate the
        // tool while it is dragged; OnMouseUp adds ButtonEffect back.
        Destroy(gameObject.GetComponent<ButtonEffect>());
        iTween.Stop(gameObject);
        gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;

        // Counter values 1 to 5 choose the arrow target; any other value leaves the arrow where it
        // is.
        if (Hair3Decoration.Counter == 1)
        {
            GameObject.Find("Hair3Decoration").GetComponent<Hair3Decoration>().downArrow(- 0.11f, 1.07f);
        }

        if (Hair3Decoration.Counter == 2)
        {
            GameObject.Find("Hair3Decoration").GetComponent<Hair3Decoration>().downArrow(0.39f, 1.75f);
        }

        if (Hair3Decoration.Counter == 3)
        {
            GameObject.Find("Hair3Decoration").GetComponent<Hair3Decoration>().downArrow(-0.79f, 2.11f);
        }

        if (Hair3Decoration.Counter == 4)
        {
            GameObject.Find("Hair3Decoration").GetComponent<Hair3Decoration>().downArrow(0.87f, 0.77f);
        }

        if (Hair3Decoration.Counter == 5)
        {
            GameObject.Find("Hair3Decoration").GetComponent<Hair3Decoration>().downArrow(0.13f, 0.17f);
        }


        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }

    void OnMouseDrag()
    {

        Vector3 pos = new Vector3(UnityEngine.Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 destVec = Camera.main.ScreenToWorldPoint(pos) + offset;

        // Trace: a frame with posSaved 0 stores myPos, so the check below finds no change. The
        // next frame, if the tool moved, the check resets both flags, allowing one brush test.
        // While moving, the brush test therefore runs on at most every other frame.
        if (posSaved == 0)
        {
            myPos = transform.position;
            posSaved = 1;
        }

        if (myPos != transform.position)
        {
            posSaved = 0;
            workedAtPos = 0;
        }
        gameObject.transform.position = new Vector3(destVec.x, destVec.y, 0);


        if (gameObject.transform.name == "ClrBrush")
        {
            if (workedAtPos == 0)
            {

                // With Counter 3 this looks up Hair1BraidingClr3 and tests the brush's world
                // position against that sprite's bounds.
                if (GameObject.Find("Hair1BraidingClr" + Hair3Decoration.Counter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
                {
                    if (GameObject.Find("Hair1BraidingClr" + Hair3Decoration.Counter).GetComponent<SpriteRenderer>().color.a < 1f)
                    {
                        // Each test adds 0.008 alpha and forces RGB to white; going from 0 to 1
                        // takes about 125 successful tests.
                        GameObject.Find("Hair1BraidingClr" + Hair3Decoration.Counter).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Hair1BraidingClr" + Hair3Decoration.Counter).GetComponent<SpriteRenderer>().color.a + 0.008f);
                    }

                    else
                    {
                        // The overlay's world x and y are assigned as TaskP's local position.
                        GameObject.Find("TaskP").transform.localPosition = new Vector3(GameObject.Find("Hair1BraidingClr" + Hair3Decoration.Counter).transform.position.x, GameObject.Find("Hair1BraidingClr" + Hair3Decoration.Counter).transform.position.y, 0f);
                        GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                        GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                        GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                        GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

                        // The tool can no longer be dragged once this frame ends.
                        Destroy(gameObject.GetComponent<Drag3Decoration>());
                        Destroy(gameObject.GetComponent<BoxCollider>());
                        GameObject.Find("Hair3Decoration").GetComponent<Hair3Decoration>().BrushB();
                    }
                }

                workedAtPos = 1;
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
        gameObject.AddComponent<ButtonEffect>();

        // Every release moves the arrow to these fixed coordinates, whatever the Counter value.
        GameObject.Find("Hair3Decoration").GetComponent<Hair3Decoration>().downArrow(12f, 1.07f);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        gameObject.transform.localPosition=Pos;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
