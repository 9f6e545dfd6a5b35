/*
 * Lets the player drag a comb or one of four hairpins (Hairpin1, Hairpin2s, Hairpin3s, Hairpin4s)
 * with the mouse, picking behaviour by the object's name. A press plays a random sound and,
 * through the Hair3Style component on HairSytle3, points a shared Arrow object; hairpins are also
 * lifted above the scene. Each drag frame moves the object under the cursor and tests whether a
 * hairpin lies inside its own world-space rectangle. If it does, the pin snaps to a fixed spot,
 * loses dragging and its collider, plays effects and calls AgainCombAl. A release returns the
 * object to the position and sorting order saved in Start.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class Drag3Comb : MonoBehaviour
{

    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
    /// it.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time; adding it on each drag
    /// frame keeps the grabbed point under the cursor instead of snapping the object's centre to
    /// it.
    /// </summary>
    private Vector3 offset;
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;
    /// <summary>
    /// Home local position, captured in Start and restored in OnMouseUp, so Start must run before
    /// the first press.
    /// </summary>
    public Vector3 Pos;
    /// <summary>
    /// Sorting order captured in Start; hairpins are raised to 50 while held and get this value
    /// back on release.
    /// </summary>
    public int Sort;
    void Start()
    {
        Pos = transform.localPosition;
        Sort = this.GetComponent<SpriteRenderer>().sortingOrder;
       

    }

    void OnMouseDown()
    {

        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // Integer Random.Range excludes its upper bound, so this plays Down1, Down2 or Down3.
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();

        if (gameObject.transform.name == "Comb")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().leftArrow(10, 2.06f);
        }

        // The hairpin branches differ only in their arrow coordinates. Orders 50 and 51 draw the
        // pin and its first child above the scene while held, with the child kept one step above
        // the pin.
        if (gameObject.transform.name == "Hairpin1")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(-0.79f, -1.58f);

            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        if (gameObject.transform.name == "Hairpin2s")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(0.95f, -1.63f);

            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        if (gameObject.transform.name == "Hairpin3s")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(0.21f, -2.73f);

            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        if (gameObject.transform.name == "Hairpin4s")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(0.608f, -2.021f);

            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        // Subscribers run after the name-specific work, so they see the arrow already moved.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }

    void OnMouseDrag()
    {

        Vector3 pos = new Vector3(UnityEngine.Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 destVec = Camera.main.ScreenToWorldPoint(pos) + offset;

        // z is forced to 0 so the object stays on the sprite plane whatever depth
        // ScreenToWorldPoint returns.
        gameObject.transform.position = new Vector3(destVec.x, destVec.y, 0);

        // The four nested comparisons form an open rectangle in world space: for Hairpin1, x must
        // lie strictly between -1.345 and -0.023 and y strictly between -2.758 and -1.666. A pin
        // at (-0.7, -2.2) passes, while one at (-0.7, -1.6) fails on y.
        if (gameObject.transform.name == "Hairpin1")
        {
            if (gameObject.transform.position.x > -1.345f)
            {
                if (gameObject.transform.position.y > -2.758f)
                {

                    if (gameObject.transform.position.x < -0.023f)
                    {
                        if (gameObject.transform.position.y < -1.666f)
                        {
                            // Destroy takes effect at the end of the frame, so the rest of this
                            // method, including ActionMoveEvent, still runs this frame; after
                            // that, without this component and collider, the pin can no longer be
                            // dragged.
                            Destroy(gameObject.GetComponent<Drag3Comb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Orders 6 and 8 put the pin back into the scene's layering, with its
                            // child still drawn above it.
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;

                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            // These ranges give TaskS1 to TaskS6, Front1 to Front7 and Task1 to
                            // Task11.
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            // The pin snaps to fixed local coordinates and scale wherever inside
                            // the rectangle the test succeeded.
                            gameObject.transform.localPosition = new Vector3(-0.753f, -2.382f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f, 0.4295104f, 0.4295104f);

                            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().AgainCombAl();
                        }

                    }

                }
            }
        }

        // Same placement steps as Hairpin1, with x in (0.36, 1.8), y in (-2.93, -1.69) and target
        // (0.992, -2.353).
        if (gameObject.transform.name == "Hairpin2s")
        {
            if (gameObject.transform.position.x > 0.36f)
            {
                if (gameObject.transform.position.y > -2.93)
                {

                    if (gameObject.transform.position.x < 1.8f)
                    {
                        if (gameObject.transform.position.y < -1.69f)
                        {
                            Destroy(gameObject.GetComponent<Drag3Comb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;

                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            gameObject.transform.localPosition = new Vector3(0.992f, -2.353f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f, 0.4295104f, 0.4295104f);
                            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().AgainCombAl();

                        }

                    }
                }
            }
        }

        // Rectangle x in (-0.31, 0.82), y in (-4.02, -2.86); target (0.221, -3.464).
        if (gameObject.transform.name == "Hairpin3s")
        {
            if (gameObject.transform.position.x > -0.31f)
            {
                if (gameObject.transform.position.y > -4.02)
                {

                    if (gameObject.transform.position.x < 0.82f)
                    {
                        if (gameObject.transform.position.y < -2.86f)
                        {
                            Destroy(gameObject.GetComponent<Drag3Comb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;

                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            gameObject.transform.localPosition = new Vector3(0.221f, -3.464f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f, 0.4295104f, 0.4295104f);
                            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().AgainCombAl();

                        }

                    }
                }
            }
        }

        // Rectangle x in (-0.15, 1.02), y in (-4.39, -3.3); target (0.367, -3.8).
        if (gameObject.transform.name == "Hairpin4s")
        {
            if (gameObject.transform.position.x > -0.15f)
            {
                if (gameObject.transform.position.y > -4.39)
                {

                    if (gameObject.transform.position.x < 1.02f)
                    {
                        if (gameObject.transform.position.y < -3.3f)
                        {
                            Destroy(gameObject.GetComponent<Drag3Comb>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;

                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find("TaskS" + UnityEngine.Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + UnityEngine.Random.Range(1, 12)).GetComponent<AudioSource>().Play();

                            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 8;
                            gameObject.transform.localPosition = new Vector3(0.367f, -3.8f, 0);
                            gameObject.transform.localScale = new Vector3(0.4295104f, 0.4295104f, 0.4295104f);
                            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().AgainCombAl();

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

    void OnMouseUp()
    {

        Cursor.visible = true;
        // Returns the object to its Start position, so a pin let go outside its rectangle goes
        // back home.
        gameObject.transform.localPosition = Pos;
        // Plays Up1 to Up4.
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();

        if (gameObject.transform.name == "Comb")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 0);
            // On release the comb calls leftArrow with a different x than on press (-0.23 instead
            // of 10).
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().leftArrow(-0.23f, 2.06f);
        }
        if (gameObject.transform.name == "Hairpin1")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            // All hairpins share the same release arrow coordinates. They get back the sorting
            // order saved in Start, so the 50/51 lift set on press is undone for the pin itself.
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(2, 1.54f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "Hairpin2s")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(2, 1.54f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "Hairpin3s")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(2, 1.54f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }
        if (gameObject.transform.name == "Hairpin4s")
        {
            GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, -90f);
            GameObject.Find("HairSytle3").GetComponent<Hair3Style>().downArrow(2, 1.54f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = Pos;
        }

        // Raised after the position and sorting order have been restored.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
