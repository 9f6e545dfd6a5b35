/*
 * Turns the object about the screen's z axis as the mouse is dragged around its screen position,
 * keeping the angle at which it was grabbed, and raises the down, move and up events. During a
 * drag it snapshots the Euler angles and pauses the Fan1, Fan2, Mixer1 and Mixer2 animators. Once
 * the angles move off that snapshot it resumes them, plays them and runs one fade step that lowers
 * six ingredient layers' alpha and raises the mixers'. posSaved and workedAtPos carry this cycle
 * from one drag frame to the next.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragRotation : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private float baseAngle;

    /// <summary>
    /// Each event is raised with no arguments at the end of OnMouseDown, OnMouseDrag and OnMouseUp
    /// respectively, after this script's own work, and is skipped when nothing is subscribed.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// posSaved is 1 while the snapshot in vpos waits to be compared; workedAtPos is 1 once the
    /// fade step has run and holds it off until the angles change again.
    /// </summary>
    int posSaved, workedAtPos;
    Vector3 vpos;
    int flagb;
    Vector3 screenPos;
    float angleOffset;

    void OnMouseDown()
    {
    Vector3 screenPosition = Camera.main.WorldToScreenPoint(transform.position);
        screenPosition = Input.mousePosition - screenPosition;
        // baseAngle is the mouse's angle minus the object's own angle, so a drag keeps the grab
        // offset: mouse at 90° with the right axis at 30° gives 60, and the mouse later at 120°
        // sets the rotation to 60°.
        baseAngle = Mathf.Atan2(screenPosition.y, screenPosition.x) * Mathf.Rad2Deg;
        baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    void OnMouseDrag()
    {
        Vector3 screenPosition = Camera.main.WorldToScreenPoint(transform.position);
        screenPosition = Input.mousePosition - screenPosition;
        float angle = Mathf.Atan2(screenPosition.y, screenPosition.x) * Mathf.Rad2Deg - baseAngle;

        if (posSaved == 0)
        {
            vpos = transform.eulerAngles;

            GameObject.Find("Fan1").GetComponent<tk2dSpriteAnimator>().Pause();
            GameObject.Find("Fan2").GetComponent<tk2dSpriteAnimator>().Pause();
            GameObject.Find("Mixer1").GetComponent<tk2dSpriteAnimator>().Pause();
            GameObject.Find("Mixer2").GetComponent<tk2dSpriteAnimator>().Pause();
            posSaved = 1;
        }

        // When the mouse turns the object every frame, this exact comparison resets both flags
        // about every second drag frame, which is how often the fade step below runs.
        if (vpos != transform.eulerAngles)
        {
            GameObject.Find("Fan1").GetComponent<tk2dSpriteAnimator>().Resume();
            GameObject.Find("Fan2").GetComponent<tk2dSpriteAnimator>().Resume();
            GameObject.Find("Mixer1").GetComponent<tk2dSpriteAnimator>().Resume();
            GameObject.Find("Mixer2").GetComponent<tk2dSpriteAnimator>().Resume();
            posSaved = 0;
            workedAtPos = 0;
        }

            gameObject.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);

        if (workedAtPos == 0)
        {
            GameObject.Find("Fan1").GetComponent<tk2dSpriteAnimator>().Play();
            GameObject.Find("Fan2").GetComponent<tk2dSpriteAnimator>().Play();
            GameObject.Find("Mixer1").GetComponent<tk2dSpriteAnimator>().Play();
            GameObject.Find("Mixer2").GetComponent<tk2dSpriteAnimator>().Play();
            
           
            // Only Flour1layer's alpha is checked; each step takes 0.005 alpha and writes white
            // RGB, so a layer starting at alpha 1 needs 200 steps to reach 0 while the mixers gain
            // the same amount.
            if (GameObject.Find("Flour1layer").GetComponent<SpriteRenderer>().color.a > 0)
            {
                GameObject.Find("Flour1layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Flour1layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
                GameObject.Find("Flour2layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Flour2layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
                GameObject.Find("Sugar1Layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Sugar1Layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
                GameObject.Find("Sugar2Layer").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Sugar2Layer").GetComponent<SpriteRenderer>().color.a - 0.005f);
                GameObject.Find("Water").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Water").GetComponent<SpriteRenderer>().color.a - 0.005f);
                GameObject.Find("Water2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Water2").GetComponent<SpriteRenderer>().color.a - 0.005f);
                GameObject.Find("Mixer1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Mixer1").GetComponent<tk2dSprite>().color.a + 0.005f);
                GameObject.Find("Mixer2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Mixer2").GetComponent<tk2dSprite>().color.a + 0.005f);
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
        // Releasing shows the cursor again and sets the required BoxCollider to 2.25 by 2.15 with
        // zero depth.
        gameObject.GetComponent<BoxCollider>().size = new Vector3(2.25f, 2.15f, 0f);
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
