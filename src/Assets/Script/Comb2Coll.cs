/*
 * Runs a trace-the-dots comb exercise. A trigger collider must touch seven numbered dot objects in
 * order, and each finished set of seven advances a stage counter that drives sprite, colour,
 * tween, particle and sound changes on named scene objects. OnTriggerEnter2D checks each hit
 * against GameManager.Instance.ArrowCircleCount. After the seventh dot it runs the branch for
 * GameManager.Instance.ArrowCount and schedules ArrowSet 0.5 s later. ArrowSet either re-arms the
 * dots and places the guide arrow and comb for the next round, or at stage 48 hides the working
 * sprites and calls Hair2Style.NextBtn. Both counters live on the shared GameManager instance, not
 * in this class.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no progress state of its own; the dot index and the round number are both read and written
/// on GameManager.Instance, and only a copy on an object named CombCol reacts at all. Every scene
/// object it touches is looked up with GameObject.Find, which returns only active objects. Each
/// named dot, hair layer, sound holder and particle holder must therefore exist and be active when
/// its step runs, or calling GetComponent on the null result throws.
/// </summary>
public class Comb2Coll : MonoBehaviour
{
    /// <summary>
    /// One tween helper reused for every Moves and Rotations call in both methods. Each call names
    /// its target only by a string such as HairLayer1 or Comb and passes this gameObject as its
    /// last argument, so those scene object names must stay exactly as written.
    /// </summary>
    iTweens ITween = new iTweens();
    void Start()
    {

    }
    /// <summary>
    /// Unity calls this on each 2D trigger contact. A hit is accepted only when the touched object
    /// is the dot whose number equals ArrowCircleCount, so dots must be touched 1 to 7 in order; an
    /// out-of-order or repeated dot is ignored. Touching dot 7 ends the round: the branch for the
    /// current ArrowCount runs here, and ArrowSet is invoked afterwards to prepare the next round.
    /// ArrowCount is never changed in this method; only ArrowSet advances it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D Other)
    {
        // A host object with any other name skips the whole method, so only a copy on CombCol
        // reacts to triggers.
        if (transform.name == "CombCol" )
        {
            // After dot 7 the counter is 8, which fails this test. Every contact in the 0.5 s
            // before ArrowSet resets it to 1 is therefore ignored. After the final round 48,
            // ArrowSet does not reset it, and nothing in this class lowers it again.
            if (GameManager.Instance.ArrowCircleCount <= 7)
            {
                // The expected name is rebuilt from the counter. With ArrowCircleCount at 3, only
                // an object named ArrowDot3 passes, so touching ArrowDot5 early does nothing and
                // does not advance the count.
                if (Other.gameObject.name == "ArrowDot" + GameManager.Instance.ArrowCircleCount)
                {
                    // The touched dot must carry an AudioSource; its own clip plays as feedback
                    // for the accepted hit.
                    Other.GetComponent<AudioSource>().Play();
                    // Turning the dot's collider off stops it from firing again while the comb
                    // lingers over it; ArrowSet turns all seven back on at the start of the next
                    // round.
                    GameObject.Find("ArrowDot" + GameManager.Instance.ArrowCircleCount).GetComponent<CircleCollider2D>().enabled = false;
                    // The ArrowDotU object with the same number is the visible marker for this
                    // dot. Setting ArrowDotAnim to true starts its animation, and ArrowSet later
                    // sets the flag back to false and scales the marker to zero.
                    GameObject.Find("ArrowDotU" + GameManager.Instance.ArrowCircleCount).GetComponent<Animator>().SetBool("ArrowDotAnim", true);
                    // Advancing here, before the ArrowDot7 test below, is what makes the next dot
                    // the expected one. For example, a hit on ArrowDot7 with the counter at 7
                    // leaves it at 8.
                    GameManager.Instance.ArrowCircleCount++;
                    // This test reads the touched object's name rather than the counter, because
                    // the counter was already moved past 7 just above. Everything inside runs once
                    // per round and is keyed on ArrowCount, the number of the round just finished.
                    if (Other.gameObject.name == "ArrowDot7")
                    {
                        // Rounds 1 to 4 only swap the Hair1 sprite, loading HairStyle/Hair2
                        // through HairStyle/Hair5 from a Resources folder. Each path must exist
                        // under Resources, or the load returns null and Hair1 is left with no
                        // sprite.
                        if (GameManager.Instance.ArrowCount == 1)
                        {
                            GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair2");
                        }
                        if (GameManager.Instance.ArrowCount == 2)
                        {
                            GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair3");
                        }
                        if (GameManager.Instance.ArrowCount == 3)
                        {
                            GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair4");
                        }
                        if (GameManager.Instance.ArrowCount == 4)
                        {
                            GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair5");
                        }
                        // Round 5 makes HairLayer1 fully opaque with a white tint, which shows the
                        // sprite's own colours, then turns it to its first angle.
                        if (GameManager.Instance.ArrowCount == 5)
                        {
                            GameObject.Find("HairLayer1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            ITween.Rotations("HairLayer1", -25.946f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 6 repeats the round 5 reveal for HairLayer2, with a positive angle
                        // where round 5 used a negative one.
                        if (GameManager.Instance.ArrowCount == 6)
                        {
                            GameObject.Find("HairLayer2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            ITween.Rotations("HairLayer2", 18.48f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 7 starts a three-round cycle that repeats up to round 46. Rounds
                        // 7, 10, 13 and so on to 46 turn HairLayer3, show BraidingStyle1, play a
                        // celebration burst and snap all three layers to a new start point. The
                        // two rounds between each pair move and turn HairLayer1 and then
                        // HairLayer2. Round 7 shows BraidingStyle1 with whatever sprite it already
                        // holds; later cycle ends replace that sprite.
                        if (GameManager.Instance.ArrowCount == 7)
                        {
                            GameObject.Find("HairLayer3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            ITween.Rotations("HairLayer3", 14.767f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            // Random.Range with int bounds excludes the upper bound, so these pick
                            // from TaskS1 to TaskS6, Front1 to Front7 and Task1 to Task11. Every
                            // one of those names must exist in the scene with the matching
                            // component. The same three-call burst recurs at each cycle end and in
                            // PartiDelay.
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // These snaps pass .1 where the single-layer moves in the in-between
                            // rounds pass .5, so all three layers jump almost at once to the next
                            // start point.
                            ITween.Moves("HairLayer1", .781f, 3.701f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", .523f, 3.674f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", .461f, 3.505f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 8 moves HairLayer1 and turns it to a new angle. In every cycle the
                        // first in-between round handles HairLayer1 and the second handles
                        // HairLayer2, each with the .5 values.
                        if (GameManager.Instance.ArrowCount == 8)
                        {
                            ITween.Moves("HairLayer1", .808f, 3.755f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", 16.593f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 9 is the second in-between round of its cycle and handles
                        // HairLayer2 the same way. Its move target equals the point HairLayer2 was
                        // snapped to in round 7, so only the turn to 35.987 shows.
                        if (GameManager.Instance.ArrowCount == 9)
                        {
                            ITween.Moves("HairLayer2", .523f, 3.674f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 35.987f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 10 closes the second cycle with the same steps as round 7, plus a
                        // sprite change on BraidingStyle1.
                        if (GameManager.Instance.ArrowCount == 10)
                        {
                            ITween.Rotations("HairLayer3", 5.347f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            // Each cycle end loads the next braid image from HairStyle/Braiding2:
                            // BraidingS22 at round 10, then S23, S24 and so on at rounds 13, 16
                            // and 19, one step every three rounds, up to BraidingS214 at round 46.
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS22");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            ITween.Moves("HairLayer1", .99f, 3.39f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", .7f, 3.31f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", .59f, 3.21f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 11 starts the third cycle with HairLayer1.
                        if (GameManager.Instance.ArrowCount == 11)
                        {
                            ITween.Moves("HairLayer1", 1.184f, 3.39f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -8.635f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 12)
                        {
                            ITween.Moves("HairLayer2", .89f, 3.41f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 20.3f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 13, the third cycle end, swaps in BraidingS23 and snaps the layers
                        // lower on screen than the round 10 snap did. HairLayer1's y goes from
                        // 3.39 to 2.55, and HairLayer3's from 3.21 to 2.765.
                        if (GameManager.Instance.ArrowCount == 13)
                        {
                            ITween.Rotations("HairLayer3", 27.174f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS23");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            ITween.Moves("HairLayer1", 1.267f, 2.55f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.192f, 2.833f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.24f, 2.765f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 14)
                        {
                            // Round 14 moves HairLayer1 to exactly the point it was snapped to in
                            // round 13, so the visible change is the turn to 22.181. Rounds 20, 35
                            // and 44 do the same for HairLayer1, and rounds 21, 36, 42 and 45 for
                            // HairLayer2.
                            ITween.Moves("HairLayer1", 1.267f, 2.55f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", 22.181f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 15)
                        {
                            ITween.Moves("HairLayer2", 1.05f, 2.928f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 0.102f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 16 ends the fourth cycle with BraidingS24. From here the snap
                        // points keep falling each cycle: HairLayer1's y goes 2.131, 1.82, 1.16,
                        // .7, .15, -.203, -.65, -1.211, -1.311 and -1.766 over the cycle ends from
                        // round 16 to round 43.
                        if (GameManager.Instance.ArrowCount == 16)
                        {
                            ITween.Rotations("HairLayer3", 8.940001f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS24");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            ITween.Moves("HairLayer1", 1.26f, 2.131f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.05f, 2.511f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.34f, 2.371f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 17)
                        {
                            ITween.Moves("HairLayer1", 1.23f, 2.282f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -15.2f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 18)
                        {
                            ITween.Moves("HairLayer2", .955f, 2.66f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", -5.3f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 19)
                        {
                            ITween.Rotations("HairLayer3", -36.314f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS25");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // From round 19 most cycle ends also rescale all three layers with a
                            // negative x, which mirrors them left to right. The size shrinks over
                            // time: .9 here, .8 at round 22, .7 at 28, .6 at 31, .5 at 34 and 37,
                            // .4 at 40, .3 at 43 and zero at 46. The loop needs objects named
                            // HairLayer1 to HairLayer3.
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.9f, .9f, .9f);
                            }
                            ITween.Moves("HairLayer1", 1.24f, 1.82f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", .97f, 2.19f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.43f, 1.82f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 20)
                        {
                            ITween.Moves("HairLayer1", 1.24f, 1.82f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", 9.6f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 21)
                        {
                            ITween.Moves("HairLayer2", .97f, 2.19f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", -5.4f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 22)
                        {
                            ITween.Rotations("HairLayer3", 1.43f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS26");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.8f, .8f, .8f);
                            }
                            ITween.Moves("HairLayer1", 1.34f, 1.16f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.07f, 1.53f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.53f, 1.16f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 23)
                        {
                            ITween.Moves("HairLayer1", 1.227f, 1.273f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -16.58f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 24)
                        {
                            ITween.Moves("HairLayer2", 1.27f, 1.61f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 2.98f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 25 ends its cycle without a scale loop, so the layers keep the
                        // mirrored .8 scale set in round 22 while they snap to the round 25
                        // points.
                        if (GameManager.Instance.ArrowCount == 25)
                        {
                            ITween.Rotations("HairLayer3", -12.2f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS27");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            ITween.Moves("HairLayer1", 1.11f, .7f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.38f, 1.22f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.56f, .86f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 26)
                        {
                            ITween.Moves("HairLayer1", 1.14f, .73f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -6.3f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 27)
                        {
                            ITween.Moves("HairLayer2", 1.32f, 1.11f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 10.98f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 28)
                        {
                            ITween.Rotations("HairLayer3", -28.8f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS28");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.7f, .7f, .7f);
                            }
                            ITween.Moves("HairLayer1", 1.06f, .15f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.24f, .53f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.47f, .35f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 29)
                        {
                            ITween.Moves("HairLayer1", 1.35f, .39f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -37.98f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 30)
                        {
                            ITween.Moves("HairLayer2", 1.485f, .385f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", -10.33f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 31)
                        {
                            ITween.Rotations("HairLayer3", -2.4f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS29");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.6f, .6f, .6f);
                            }
                            ITween.Moves("HairLayer1", 1.242f, -.203f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.372f, -.203f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.212f, -.243f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 32)
                        {
                            ITween.Moves("HairLayer1", 1.014f, -.301f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -6.39f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 33)
                        {
                            ITween.Moves("HairLayer2", 1.246f, -.219f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 7.6f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 34)
                        {
                            ITween.Rotations("HairLayer3", -15.98f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS210");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.5f, .5f, .5f);
                            }
                            ITween.Moves("HairLayer1", .95f, -.65f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.18f, -.57f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.17f, -.52f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 35)
                        {
                            ITween.Moves("HairLayer1", .95f, -.65f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", 5.86f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 36)
                        {
                            ITween.Moves("HairLayer2", 1.18f, -.57f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", -22.95f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 37)
                        {
                            ITween.Rotations("HairLayer3", -6.63f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS211");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            // Round 37 writes the same .5 scale that round 34 already set, so the
                            // layers keep their size while snapping lower, to y values near -1.1
                            // to -1.2.
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.5f, .5f, .5f);
                            }
                            ITween.Moves("HairLayer1", .853f, -1.211f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", 1.083f, -1.131f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", 1.073f, -1.081f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 38)
                        {
                            ITween.Moves("HairLayer1", 1.079f, -1.014f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -31f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 39)
                        {
                            ITween.Moves("HairLayer2", 1.025f, -1.167f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 11.49f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 40)
                        {
                            ITween.Rotations("HairLayer3", -16.8f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS212");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.4f, .4f, .5f);
                            }
                            ITween.Moves("HairLayer1", .916f, -1.311f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", .862f, -1.464f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", .939f, -1.509f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 41)
                        {
                            ITween.Moves("HairLayer1", .86f, -1.4f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -6.02f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 42)
                        {
                            ITween.Moves("HairLayer2", .862f, -1.464f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", -26.7f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 43 is the last cycle end with a snap move; round 46 below only
                        // hides the layers.
                        if (GameManager.Instance.ArrowCount == 43)
                        {
                            ITween.Rotations("HairLayer3", -3.1f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS213");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(-.3f, .3f, .3f);
                            }
                            ITween.Moves("HairLayer1", .71f, -1.766f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer2", .712f, -1.83f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Moves("HairLayer3", .78f, -1.956f, .1f, 0f, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 44)
                        {
                            ITween.Moves("HairLayer1", .71f, -1.766f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer1", -31f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        if (GameManager.Instance.ArrowCount == 45)
                        {
                            ITween.Moves("HairLayer2", .712f, -1.83f, .5f, 0f, iTween.EaseType.linear, "", gameObject);
                            ITween.Rotations("HairLayer2", 0.14f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                        }
                        // Round 46 is the last cycle end. The final braid image, BraidingS214,
                        // appears, and the three layers are scaled to zero, which hides them
                        // without changing their alpha; no snap move follows.
                        if (GameManager.Instance.ArrowCount == 46)
                        {
                            ITween.Rotations("HairLayer3", -24.5f, .5f, 0, iTween.EaseType.linear, "", gameObject);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding2/BraidingS214");
                            GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
                            for (int i = 1; i <= 3; i++)
                            {
                                GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0, 0, 0);
                            }
                        }
                        // Round 47 shows OtherBraidingStyle1 and sets its Animator speed to 1, the
                        // normal playback rate. It also plays the SmokeP and StarP particle
                        // systems and schedules one random burst 1 s later.
                        if (GameManager.Instance.ArrowCount == 47)
                        {
                            print("ho gya hai");
                            GameObject.Find("OtherBraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("OtherBraidingStyle1").GetComponent<Animator>().speed = 1;
                            GameObject.Find("SmokeP").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("StarP").GetComponent<ParticleSystem>().Play();
                            // Invoke finds the method by its string name, so PartiDelay must keep
                            // that exact name. This 1 s call fires after the 0.5 s ArrowSet call
                            // scheduled below.
                            Invoke("PartiDelay", 1f);
                        }
                        // Round 48 shows Jurha1 the same way and schedules the same delayed burst.
                        // ArrowSet then takes its final branch, because ArrowCount is still 48
                        // when it fires 0.5 s later.
                        if (GameManager.Instance.ArrowCount == 48)
                        {
                            GameObject.Find("Jurha1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                            GameObject.Find("Jurha1").GetComponent<Animator>().speed = 1;
                            Invoke("PartiDelay", 1f);
                        }
                        // Logs the round just finished; ArrowCount has not been advanced yet at
                        // this point.
                        print("My Upper Arrow Is " + GameManager.Instance.ArrowCount);
                        // ArrowSet is deferred 0.5 s. Because ArrowCircleCount stays at 8 until
                        // then, no dot can be accepted in that gap, so the next round cannot start
                        // before the dots are re-armed. ArrowSet must keep its exact name for
                        // Invoke to find it.
                        Invoke("ArrowSet", 0.5f);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Plays one randomly chosen particle system and two randomly chosen sounds, the same burst the
    /// cycle ends play inline. Within this class it runs only through the delayed Invoke calls in
    /// rounds 47 and 48, so its lookups happen one second after the trigger.
    /// </summary>
    void PartiDelay()
    {
        GameObject.Find("TaskS" + Random.Range(1, 7)).GetComponent<ParticleSystem>().Play();
        GameObject.Find("Front" + Random.Range(1, 8)).GetComponent<AudioSource>().Play();
        GameObject.Find("Task" + Random.Range(1, 12)).GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Runs 0.5 s after each finished round, with ArrowCount still holding that round's number. At
    /// 48 it tears down the exercise and calls Hair2Style.NextBtn. Otherwise it re-arms the seven
    /// dots and places StraightArrow and Comb from the finished round number, so the branch for
    /// round k sets up round k plus one. In both cases ArrowCount is advanced at the very end.
    /// </summary>
    void ArrowSet()
    {
        // Round 48 is the last. This branch does not reset ArrowCircleCount, which stays at 8 and
        // keeps OnTriggerEnter2D from accepting any more dots.
        if (GameManager.Instance.ArrowCount == 48)
        {
            // Alpha 0 hides each hair layer but leaves the object active, so later GameObject.Find
            // calls can still reach it.
            for (int i = 1; i <= 3; i++)
            {
                GameObject.Find("HairLayer" + i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            }
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            // Removing the Drag2Comb component and the comb's BoxCollider takes the comb out of
            // play. Unity carries out Destroy at the end of the current frame, so both components
            // still exist for the rest of this call.
            Destroy(GameObject.Find("Comb").GetComponent<Drag2Comb>());
            Destroy(GameObject.Find("Comb").GetComponent<BoxCollider>());
            // The guide arrow is parked at a fixed local point, and the comb is tweened to another
            // fixed point with an elastic ease. The round 46 and 47 branches below use the same
            // exit.
            GameObject.Find("StraightArrow").transform.localPosition = new Vector3(5.45f, .21f, 0);
            ITween.Moves("Comb", 6.16f, 1.26f, .5f, .5f, iTween.EaseType.easeInElastic, "", gameObject);
            // Every working sprite is set to alpha 0 and only Final is made opaque, which leaves
            // the finished image on screen. Each of these objects must be active for
            // GameObject.Find to see it.
            GameObject.Find("OtherBraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Jurha1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Hairpin1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Hairpin2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Hairpin2s").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Hairpin3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Final").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            // NextBtn on the Hair2Style component of the object named HairSytle2 is called last,
            // after every sprite above is hidden, so it runs after this cleanup.
            GameObject.Find("HairSytle2").GetComponent<Hair2Style>().NextBtn();
        }
        else
        {
            // Resetting the dot index first makes ArrowDot1 the only acceptable target for the
            // next round.
            GameManager.Instance.ArrowCircleCount = 1;
            print(GameManager.Instance.ArrowCount);
            // All seven dots are re-armed together, which undoes each per-hit change from
            // OnTriggerEnter2D: the animation flag goes off, the marker is scaled to zero and the
            // collider comes back on. The loop needs all seven ArrowDot and ArrowDotU objects to
            // be active.
            for (int i = 1; i <= 7; i++)
            {
                GameObject.Find("ArrowDotU" + i).GetComponent<Animator>().SetBool("ArrowDotAnim", false);
                GameObject.Find("ArrowDotU" + i).transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("ArrowDot" + i).GetComponent<CircleCollider2D>().enabled = true;
            }
            // Placement table: the branch for the finished round number puts StraightArrow and
            // Comb where the next round starts. For example, finishing round 2 sets up round 3
            // with the arrow at local (-1.2, -.95) turned -158.87 degrees and the comb at 65
            // degrees. Finishing round 1 matches no branch, so both keep their current transforms
            // for round 2.
            if (GameManager.Instance.ArrowCount == 2)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.2f, -.95f, 0);
                // Quaternion.Euler with only a z angle keeps the rotation in the screen plane, as
                // a 2D sprite needs.
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, -158.87f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 65f);
            }
            if (GameManager.Instance.ArrowCount == 3)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.21f, -1.05f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 151.4f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 2.8f);
            }
            if (GameManager.Instance.ArrowCount == 4)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.24f, 1.98f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 163.03f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 1.13f);
                // From this branch on, the comb is scaled by .7138483 on every axis. The sign of
                // the x or y scale decides whether the comb is mirrored.
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 5)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.88f, 2.02f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 209.805f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 1.13f);
                // A negative x scale mirrors the comb left to right. Branches 5 to 26 use it,
                // except branch 10.
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 6)
            {
                // Branch 6 writes the same values as branch 5, so rounds 6 and 7 start from the
                // same arrow and comb placement.
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.88f, 2.02f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 209.805f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 1.13f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 7)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.24f, 2.12f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 223.626f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 14.412f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 8)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.26f, 2.047f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 219.326f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 7.832f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 9)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.14f, 1.7f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 220.258f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 7.832f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 10)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.92f, 1.17f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 173.101f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 126.571f);
                // Branch 10 makes y negative instead of x, which flips the comb top to bottom,
                // together with a 126.571 degree turn.
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, -.7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 11)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.3f, 1.48f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 209.848f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -3.044f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 12)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.35f, 1.39f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 221.333f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 7.142f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 13)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.83f, .97f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 210.799f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, .626f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 14)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.11f, .73f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 182.288f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -30.652f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 15)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.52f, .88f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 205.641f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -4.561f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 16)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.09f, .22f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 167.338f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -39.722f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 17)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.94f, .42f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 210.57f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -1.06f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 18)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.6f, .12f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 173.543f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -33.549f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 19)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.55f, -.19f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 192.532f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -18.714f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 20)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.04f, -.29f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 170.579f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -39.352f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 21)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.47f, -.19f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 185.212f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -29.806f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 22)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.01f, -.77f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 163.129f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -49.169f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 23)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.42f, -.79f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 184.266f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -25.676f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 24)
            {
                // Branch 24 keeps the arrow position of branch 23 and changes only the two angles.
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.42f, -.79f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 167.695f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -46.192f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 25)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.09f, -1.35f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 173.695f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -36.722f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 26)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.68f, -1.35f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 198.738f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -6.744f);
                GameObject.Find("Comb").transform.localScale = new Vector3(-.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 27)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.9f, -1.54f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 151.077f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 4.067f);
                // From branch 27 on, every scale axis is positive, so the comb is no longer
                // mirrored for the rest of the exercise.
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 28)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.57f, -1.65f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 151.077f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 4.067f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 29)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.08f, -1.73f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 167.772f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 22.055f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 30)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.38f, -1.81f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 181.022f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 29.692f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 31)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.91f, -2.27f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 167.292f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 18.934f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 32)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.37f, -2.19f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 199.213f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 53.408f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 33)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.94f, -2.35f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 198.417f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 33.522f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 34)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.91f, -2.68f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 173.866f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 26.319f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 35)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.55f, -2.59f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 149.563f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -1.58f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 36)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.99f, -2.62f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 178.466f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 29.295f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 37)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.482f, -3.071f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 146.906f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 2.541f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 38)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.19f, -3.29f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 195.166f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 52.882f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 39)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.62f, -3.33f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 167.601f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 19.717f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 40)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.73f, -3.51f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 182.612f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 36.789f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 41)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.3f, -3.46f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 155.301f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 7.395f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 42)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.8f, -3.53f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 180.894f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 31.478f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 43)
            {
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.09f, -3.59f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 145.239f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, -1.979f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 44)
            {
                // From branch 44 on, the Arrow sprite is hidden, while StraightArrow is still
                // placed for the round that follows.
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.62f, -3.57f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 178.517f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 27.411f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            if (GameManager.Instance.ArrowCount == 45)
            {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(.32f, -3.69f, 0);
                GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0, 0, 156.575f);
                GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0, 0, 9.537001f);
                GameObject.Find("Comb").transform.localScale = new Vector3(.7138483f, .7138483f, .7138483f);
            }
            // Finishing round 46 ends the comb's part. The dragging component and BoxCollider are
            // removed, the comb is tweened to the same exit point as in the final branch,
            // StraightArrow is parked, and HairPinBtn becomes clickable.
            if (GameManager.Instance.ArrowCount == 46)
            {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                Destroy(GameObject.Find("Comb").GetComponent<Drag2Comb>());
                Destroy(GameObject.Find("Comb").GetComponent<BoxCollider>());
                ITween.Moves("Comb", 6.16f, 1.26f, .5f, .5f, iTween.EaseType.easeInElastic, "", gameObject);
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(5.45f, .21f, 0);
                // HairPinBtn must already carry a Button. Setting interactable to true lets clicks
                // through, and AddComponent attaches a new ButtonEffect at runtime each time this
                // line runs.
                GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = true;
                GameObject.Find("HairPinBtn").AddComponent<ButtonEffect>();
            }
            // Branch 47 repeats the branch 46 exit step for step.
            if (GameManager.Instance.ArrowCount == 47)
            {
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                Destroy(GameObject.Find("Comb").GetComponent<Drag2Comb>());
                Destroy(GameObject.Find("Comb").GetComponent<BoxCollider>());
                ITween.Moves("Comb", 6.16f, 1.26f, .5f, .5f, iTween.EaseType.easeInElastic, "", gameObject);
                GameObject.Find("StraightArrow").transform.localPosition = new Vector3(5.45f, .21f, 0);
                GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = true;
                GameObject.Find("HairPinBtn").AddComponent<ButtonEffect>();
            }
        }
        // Advancing the round here, in both branches and after all placement, is what selects the
        // next round's branch in OnTriggerEnter2D and its placement here. Trace: finishing round
        // 46 runs the branch above and ArrowCount becomes 47; after the final branch it becomes
        // 49, which no branch in either method matches.
        GameManager.Instance.ArrowCount++;
    }
    void Update()
    {

    }
}
