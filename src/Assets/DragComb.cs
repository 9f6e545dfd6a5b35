/*
 * Lets the player drag the comb and four hairpin sprites with the mouse, and moves the guide arrow
 * through the Hair1Style component on "HairSytle1" as each one is picked up and released. Start
 * records each object's resting local position and sorting order. OnMouseDown stores the grab
 * offset and raises a hairpin above the scene. OnMouseDrag moves the object and snaps a hairpin
 * into place once it enters its target rectangle, and OnMouseUp sends anything still draggable
 * back to its resting spot. Each handler raises its matching event last, after its own work.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragComb :MonoBehaviour
{
    /// <summary>
    /// Resting local position, captured in Start and restored by OnMouseUp, so a released object
    /// jumps back to where it began.
    /// </summary>
    public Vector3 Pos;
    /// <summary>
    /// Resting sorting order read from the SpriteRenderer, so Start needs one on the same object. A
    /// hairpin is raised to 50 while held and put back to this value on release.
    /// </summary>
    public int Sort;
    /// <summary>
    /// These three events are raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp, after
    /// this class's own handling. Each is checked for null because it may have no subscribers.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
	void Start () {
        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }
    /// <summary>
    /// Never assigned in this class, so its z stays at the default 0 in every ScreenToWorldPoint
    /// call below.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the pointer at grab time. It is added back on each
    /// drag frame so the object keeps the point where it was grabbed instead of centring on the
    /// cursor.
    /// </summary>
    Vector3 offset;
    void OnMouseDown()
    {

        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Random.Range with integer bounds excludes the upper one, so this plays one of "Down1" to
        // "Down3".
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // The comb leaves the arrow unrotated and moves it with leftArrow. The hairpins below turn
        // it by -90 degrees and move it with downArrow, each to its own coordinates.
        if (gameObject.transform.name== "Comb") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 0); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().leftArrow(10f,2.06f); }
        // Sorting orders 50 and 51 lift the hairpin and its first child above the rest of the
        // scene while it is held, with the child kept one above its parent.
        if (gameObject.transform.name == "Hairpin1") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(-0.84f, -1.1f); gameObject.GetComponent<SpriteRenderer>().sortingOrder =50;gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder=51; }
        if (gameObject.transform.name == "Hairpin2s") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(-0.5f, -2.808f); gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50; gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51; }
        if (gameObject.transform.name == "Hairpin3s") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(1f, -1.18f); gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50; gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51; }
        if (gameObject.transform.name == "Hairpin4s") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(0.38f, -2.69f); gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50; gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51; } 

        if(ActionDownEvent!=null)
        {
            ActionDownEvent();
        }
    }

    /// <summary>
    /// On every drag frame the object follows the pointer with z flattened to 0, then its world
    /// position is tested against the open rectangle for that hairpin.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 nowScreenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 nowWorldPos = Camera.main.ScreenToWorldPoint(nowScreenPos) + offset;
        gameObject.transform.position =new Vector3 (nowWorldPos.x,nowWorldPos.y,0);
        // Hairpin1's target is x between -1.57 and 0.18 and y between -3.03 and -1.84, all bounds
        // exclusive. For example, (-0.5, -2.5) passes all four tests, while (-0.5, -1.84) fails
        // the last one.
        if(gameObject.transform.name == "Hairpin1")
        {
            if (gameObject.transform.position.x > -1.57f)
            {
                if (gameObject.transform.position.y > -3.03)
                {
                    if (gameObject.transform.position.x < 0.18f)
                    {
                        if (gameObject.transform.position.y < -1.84f)
                        {
                            // Removing this script and the collider ends further mouse callbacks
                            // on the pin, so OnMouseUp never returns it to Pos and it stays where
                            // it is placed below. Destroy takes effect at the end of the frame, so
                            // the rest of this call, including ActionMoveEvent, still runs.
                            Destroy(gameObject.GetComponent<DragComb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Puts the pin back into the scene's layers at order 6 with its child
                            // at 8, well below the 50 and 51 used while dragging.
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
                            // Plays one of the particle systems "TaskS1" to "TaskS6", then one of
                            // the sounds "Front1" to "Front7" and one of "Task1" to "Task11",
                            // because the upper Random.Range bound is excluded.
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            // Zero alpha hides the arrow while its GameObject stays active and can
                            // still be found by name.
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            // Snaps the pin to a fixed local position and scale, whatever point
                            // inside the rectangle it was dropped at.
                            gameObject.transform.localPosition = new Vector3(-0.635f, -2.382f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f, 0.4295104f, 0.4295104f);
                            GameObject.Find("HairSytle1").GetComponent<Hair1Style>().AgainCombAl();
                        }
                    }
                }
            }
        }
        // Same placement sequence as Hairpin1, with its own rectangle (x -1.318 to 0.42, y -4.413
        // to -3.34) and resting slot.
        if (gameObject.transform.name == "Hairpin2s")
        {
            if (gameObject.transform.position.x > -1.318f)
            {
                if (gameObject.transform.position.y > -4.413)
                {
                    if (gameObject.transform.position.x < 0.42f)
                    {
                        if (gameObject.transform.position.y < -3.34f)
                        {
                            Destroy(gameObject.GetComponent<DragComb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            gameObject.transform.localPosition = new Vector3(-0.477f, -3.753f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f, 0.4295104f, 0.4295104f);
                            GameObject.Find("HairSytle1").GetComponent<Hair1Style>().AgainCombAl();
                        }
                    }
                }
            }
        }
        // Hairpin3s uses x 0.36 to 1.9 and y -3.09 to -1.76, and settles at sorting order 5 rather
        // than 6.
        if (gameObject.transform.name == "Hairpin3s")
        {
            if (gameObject.transform.position.x > 0.36f)
            {
                if (gameObject.transform.position.y > -3.09)
                {
                    if (gameObject.transform.position.x < 1.9f)
                    {
                        if (gameObject.transform.position.y < -1.76f)
                        {
                            Destroy(gameObject.GetComponent<DragComb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            gameObject.transform.localPosition = new Vector3(0.992f, -2.353f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f,0.4295104f,0.4295104f);
                            GameObject.Find("HairSytle1").GetComponent<Hair1Style>().AgainCombAl();
                        }
                    }
                }
            }
        }
        // Hairpin4s uses x -0.15 to 1.02 and y -4.39 to -3.3, and also settles at order 5.
        if (gameObject.transform.name == "Hairpin4s")
        {
            if (gameObject.transform.position.x > -0.15f)
            {
                if (gameObject.transform.position.y >-4.39)
                {
                    if (gameObject.transform.position.x < 1.02f)
                    {
                        if (gameObject.transform.position.y <-3.3f)
                        {
                            Destroy(gameObject.GetComponent<DragComb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            gameObject.transform.localPosition = new Vector3(0.367f, -3.8f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f, 0.4295104f, 0.4295104f);
                            GameObject.Find("HairSytle1").GetComponent<Hair1Style>().AgainCombAl();
                        }
                    }
                }
            }
        }

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    /// <summary>
    /// Runs only while this component still exists, so it handles the comb and any hairpin that has
    /// not been placed yet.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        // The position is reset here for every object, and the hairpin lines below set it again
        // along with the sorting order.
        gameObject.transform.localPosition = Pos;
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        // On release the comb's arrow goes to a different x than on press, with the same y of
        // 2.06.
        if (gameObject.transform.name == "Comb") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 0); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().leftArrow(-0.23f, 2.06f); }
        // All four hairpins send the arrow to the same spot on release and restore their saved
        // sorting order. The first child keeps the 51 it was given on press.
        if (gameObject.transform.name == "Hairpin1") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(2f, 1.54f); gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort; gameObject.transform.localPosition = Pos; }
        if (gameObject.transform.name == "Hairpin2s") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(2f, 1.54f);  gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort; gameObject.transform.localPosition = Pos; }
        if (gameObject.transform.name == "Hairpin3s") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(2f, 1.54f);  gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort; gameObject.transform.localPosition = Pos; }
        if (gameObject.transform.name == "Hairpin4s") { GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90); GameObject.Find("HairSytle1").GetComponent<Hair1Style>().downArrow(2f, 1.54f);  gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort; gameObject.transform.localPosition = Pos; }


        if (ActionUpEvent!=null)
        {
            ActionUpEvent();
        }

    }


}
