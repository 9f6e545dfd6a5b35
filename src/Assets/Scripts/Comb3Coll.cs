/*
 * Runs a staged hair-combing and braiding sequence in which the object named CombCol must touch
 * seven numbered dots in order, and each completed pass advances a shared stage counter that
 * changes the hair sprites. OnTriggerEnter2D tracks the next expected dot in
 * GameManager.Instance.ArrowCircleCount. When the seventh dot is reached, it applies the visual
 * change chosen by GameManager.Instance.ArrowCount and schedules ArrowSet half a second later.
 * ArrowSet resets the seven dots, places the guide arrow and comb for the next pass, and
 * increments ArrowCount last, so both methods read the same count for a given pass. At stage 53
 * the working sprites are hidden, the finished sprite is shown and Hair3Style.NextBtn is called.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All state that persists between passes lives in GameManager.Instance, not in this component. Any
/// other script that changes ArrowCircleCount or ArrowCount changes which branch runs here. Every
/// scene object is reached through GameObject.Find by exact name, so each name used below must
/// exist and be active when its line runs, or the chained GetComponent call throws.
/// </summary>
public class Comb3Coll : MonoBehaviour {

	/// <summary>
	/// Tween helper used for every Moves and Rotations call in this component; it is created once
	/// with the component and reused for each pass. Each call passes a scene object name rather
	/// than a reference, so the helper has to locate the target itself. This component's own
	/// gameObject is passed as the last argument.
	/// </summary>
	iTweens ITween = new iTweens();

	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Unity calls this when another 2D collider enters a trigger on this object, so it can run
	/// many times per pass. The branches below act only on the dot that is next in order, which
	/// makes repeated or out-of-order contacts harmless. Other receives the collider that entered,
	/// and its object name is compared against the expected dot.
	/// </summary>
	void OnTriggerEnter2D(Collider2D Other)
	{
		// This gate has two parts. The name check makes the script inert on any object not called
		// CombCol. The count check closes the gate once the seventh dot has been counted:
		// ArrowCircleCount becomes 8 and stays there until ArrowSet resets it to 1. For example,
		// touching any dot during the 0.5 second wait before ArrowSet runs does nothing.
		if(transform.name == "CombCol" && GameManager.Instance.ArrowCircleCount <= 7)
		{
			// Only the dot whose number equals the current ArrowCircleCount is accepted, which
			// enforces the order 1 to 7. With ArrowCircleCount at 3, touching ArrowDot5 fails this
			// comparison and is ignored, and ArrowDot3 is the only dot that advances the pass.
			if(Other.gameObject.name == "ArrowDot" + GameManager.Instance.ArrowCircleCount)
			{
				// Plays the sound on the dot just touched, as feedback that it was accepted.
				Other.GetComponent<AudioSource>().Play();
				// Disabling the dot's collider stops it from raising further trigger events until
				// ArrowSet re-enables all seven colliders for the next pass. The object is looked
				// up by the same name that Other was just matched against.
				GameObject.Find("ArrowDot" + GameManager.Instance.ArrowCircleCount).GetComponent<CircleCollider2D>().enabled = false;
				// Sets the "ArrowDotAnim" Animator bool on the paired ArrowDotU object with the
				// same number. ArrowSet clears this bool and zeroes that object's scale when the
				// pass resets.
				GameObject.Find("ArrowDotU" + GameManager.Instance.ArrowCircleCount).GetComponent<Animator>().SetBool("ArrowDotAnim",true);
				// Moves the expected dot forward one. After ArrowDot7 it becomes 8, which fails
				// the gate at the top of the method until the reset in ArrowSet.
				GameManager.Instance.ArrowCircleCount++;

				// Other's name was already matched against the pre-increment count, so this test
				// is true exactly when the count was 7, meaning the pass is complete. Everything
				// inside runs once per completed pass and selects its effect by ArrowCount.
				// ArrowCount has not yet been incremented, because ArrowSet does that later.
				if(Other.gameObject.name == "ArrowDot7")
				{

					// Counts 1 to 4 only replace the Hair1 sprite, with Hair2 through Hair5 from
					// the HairStyle resource folder. Resources.Load looks the path up at run time,
					// so a renamed or moved sprite assigns a null sprite instead of failing when
					// the project is built.
					if(GameManager.Instance.ArrowCount == 1)
					{
						GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair2");
					}
					if(GameManager.Instance.ArrowCount == 2)
					{
						GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair3");
					}
					if(GameManager.Instance.ArrowCount == 3)
					{
						GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair4");
					}
					if(GameManager.Instance.ArrowCount == 4)
					{
						GameObject.Find("Hair1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Hair5");
					}
					if(GameManager.Instance.ArrowCount == 5)
					{
						// Counts 5, 6 and 7 each reveal one of HairLayer1, HairLayer2 and
						// HairLayer3 by setting its tint to opaque white, then rotate it to a
						// fixed angle. A layer hidden by zero alpha stays active, so
						// GameObject.Find can still locate it for these calls.
						GameObject.Find("HairLayer1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						// Rotates HairLayer1 to a fixed angle. Each single-layer step uses 0.5 for
						// this value and a linear ease.
						ITween.Rotations("HairLayer1",-11.905f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 6)
					{
						// Reveals and rotates HairLayer2, mirroring the count 5 step for the
						// second layer.
						GameObject.Find("HairLayer2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						ITween.Rotations("HairLayer2",19.153f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Count 7 is the first of a repeating group. From 7 to 49, each count equal to
					// 7 plus a multiple of 3 rotates HairLayer3, shows BraidingStyle1 and plays
					// random effects. Counts up to 46 also move all three layers. The two counts
					// between each pair of these adjust HairLayer1 and then HairLayer2.
					if(GameManager.Instance.ArrowCount == 7)
					{
						GameObject.Find("HairLayer3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						ITween.Rotations("HairLayer3",8.052f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						// Shows BraidingStyle1 without changing its sprite. The later braid steps
						// set it opaque again and also load the next BraidingS sprite.
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);

						// Random.Range with integer arguments excludes the upper bound, so this
						// picks one of TaskS1 to TaskS6. All six must exist in the scene, because
						// any of them may be chosen.
						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						// Range(1,8) gives 1 to 7, so Front1 through Front7 must all exist with an
						// AudioSource.
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						// Range(1,12) gives 1 to 11, so Task1 through Task11 must all exist with
						// an AudioSource. This same three-line effect block appears in each braid
						// step and in PartiDelay.
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						// Moves all three layers to new x and y coordinates in one step. These
						// calls pass 0.1 where the single-layer steps pass 0.5, with no delay
						// argument.
						ITween.Moves("HairLayer1",1.283f,3.256f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",1.837f,3.156f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",1.566f,3.351f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Counts 8, 11, 14 and so on up to 47 move and rotate only HairLayer1. Counts
					// 9, 12, up to 48 move and rotate only HairLayer2. Each value leaves the other
					// two layers untouched.
					if(GameManager.Instance.ArrowCount == 8)
					{
						ITween.Moves("HairLayer1",1.09f,3.22f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",18.216f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 9)
					{
						ITween.Moves("HairLayer2",1.667f,3.429f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-14.829f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Count 10 repeats the braid-step pattern and swaps BraidingStyle1 to
					// BraidingS2. Each later braid step loads the next number in the sequence, so
					// count 13 loads BraidingS3 and so on.
					if(GameManager.Instance.ArrowCount == 10)
					{
						ITween.Rotations("HairLayer3",-28.183f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						// Assigning the sprite after making the renderer opaque shows the new
						// braid frame right away. A missing asset at this path gives a null
						// sprite, which leaves the braid invisible.
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS2");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						ITween.Moves("HairLayer1",1.246f,2.999f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",1.685f,3.095f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",1.782f,2.925f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// HairLayer1 gets a new position and angle for this pass. The target values
					// continue from where the count 10 step left the layers.
					if(GameManager.Instance.ArrowCount == 11)
					{
						ITween.Moves("HairLayer1",1.435f,2.88f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",-17.14f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Second layer adjustment between braid steps. The position matches what count
					// 10 moved HairLayer2 to, so only the angle visibly changes.
					if(GameManager.Instance.ArrowCount == 12)
					{
						ITween.Moves("HairLayer2",1.685f,3.095f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",15.367f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Third braid step: HairLayer3 is rotated, BraidingS3 is shown, and all layers
					// are moved lower than at count 10.
					if(GameManager.Instance.ArrowCount == 13)
					{
						ITween.Rotations("HairLayer3",8.172f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS3");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						ITween.Moves("HairLayer1",1.267f,2.55f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",1.375f,2.644f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",1.465f,2.582f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 14)
					{
						ITween.Moves("HairLayer1",1.28f,2.53f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",7.027f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 15)
					{
						ITween.Moves("HairLayer2",1.375f,2.644f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-19.774f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Fourth braid step, loading BraidingS4. The layers are not scaled yet, which
					// first happens at count 19.
					if(GameManager.Instance.ArrowCount == 16)
					{
						ITween.Rotations("HairLayer3",-8.740001f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS4");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						ITween.Moves("HairLayer1",1.1f,2.45f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",1.2f,2.56f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",1.29f,2.5f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 17)
					{
						ITween.Moves("HairLayer1",1.071f,2.186f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",-23.062f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 18)
					{
						ITween.Moves("HairLayer2",1.2f,2.56f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-7.544f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Fifth braid step, loading BraidingS5. From here on, some braid steps also
					// shrink the three layers so they appear to shorten as the braid grows.
					if(GameManager.Instance.ArrowCount == 19)
					{
						ITween.Rotations("HairLayer3",-36.314f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS5");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						// Sets each of HairLayer1 to HairLayer3 to 0.9 on every axis by building
						// the name from the loop index. The 1 to 3 bound must match how many
						// layers exist. The scale is set directly, not tweened.
						for(int i=1;i<=3;i++)
						{
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.9f,0.9f,0.9f);
						}
						ITween.Moves("HairLayer1",0.61f,1.93f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",0.74f,2.3f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",0.78f,1.59f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// HairLayer1 is moved and only slightly rotated here. The new position follows
					// the shrunken layout set at count 19.
					if(GameManager.Instance.ArrowCount == 20)
					{
						ITween.Moves("HairLayer1",0.438f,1.915f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",1.791f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 21)
					{
						ITween.Moves("HairLayer2",1.06f,2.04f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-45.221f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Sixth braid step, loading BraidingS6, with the layers reduced to 0.8 scale.
					if(GameManager.Instance.ArrowCount == 22)
					{
						ITween.Rotations("HairLayer3",-16.579f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS6");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						// Second shrink: 0.8 on every axis. Each shrink replaces the previous
						// scale rather than multiplying it, so the value written is the absolute
						// size.
						for(int i=1;i<=3;i++)
						{
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.8f,0.8f,0.8f);
						}

						ITween.Moves("HairLayer1",-0.028f,1.655f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",0.594f,1.78f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",0.144f,1.54f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Count 23 moves and rotates HairLayer1 to the values that count 26 also uses.
					if(GameManager.Instance.ArrowCount == 23)
					{
						ITween.Moves("HairLayer1",0.014f,1.537f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",-37.692f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 24)
					{
						ITween.Moves("HairLayer2",0.4f,1.52f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-30.521f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Count 25 is a braid step that loads BraidingS7 but does not change the layer
					// scale, so the layers stay at 0.8 from count 22.
					if(GameManager.Instance.ArrowCount == 25)
					{
						ITween.Rotations("HairLayer3",-43.848f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS7");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						ITween.Moves("HairLayer1",-0.33f,1.21f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",0.05f,1.19f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.20f,1.21f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Counts 26 and 27 pass the same targets and angles as counts 23 and 24, so
					// the layers end each of these passes in the same pose.
					if(GameManager.Instance.ArrowCount == 26)
					{
						ITween.Moves("HairLayer1",0.014f,1.537f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",-37.692f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 27)
					{
						ITween.Moves("HairLayer2",0.4f,1.52f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-30.521f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Count 28 uses the same HairLayer3 angle and BraidingS7 sprite as count 25,
					// so the braid image does not advance here. It does shrink the layers to 0.7
					// and moves them to new coordinates.
					if(GameManager.Instance.ArrowCount == 28)
					{
						ITween.Rotations("HairLayer3",-43.848f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS7");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						// Third shrink, to 0.7 on every axis.
						for(int i=1;i<=3;i++)
						{
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.7f,0.7f,0.7f);
						}

						ITween.Moves("HairLayer1",-0.191f,1.12f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",0.015f,1.155f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.135f,1.265f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 29)
					{
						ITween.Moves("HairLayer1",-0.265f,1.298f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",7.756001f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 30)
					{
						ITween.Moves("HairLayer2",-0.073f,1.334f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-23.962f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Braid step loading BraidingS8, with the layers shrunk to 0.6.
					if(GameManager.Instance.ArrowCount == 31)
					{
						ITween.Rotations("HairLayer3",0.595f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS8");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						for(int i=1;i<=3;i++)
						{
							// Fourth shrink, to 0.6 on every axis.
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.6f,0.6f,0.6f);
						}

						ITween.Moves("HairLayer1",-0.418f,0.795f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",-0.226f,0.831f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.497f,0.936f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 32)
					{
						ITween.Moves("HairLayer1",-0.298f,0.66f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",-20.75f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 33)
					{
						ITween.Moves("HairLayer2",-0.664f,0.84f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",3.186f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Braid step loading BraidingS9, with the layers set to 0.5.
					if(GameManager.Instance.ArrowCount == 34)
					{
						ITween.Rotations("HairLayer3",15.009f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS9");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						for(int i=1;i<=3;i++)
						{
							// Layers set to 0.5. Count 37 writes the same value, so the size holds
							// across that step.
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.5f,0.5f,0.5f);
						}
						ITween.Moves("HairLayer1",-0.652f,0.248f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",-0.552f,0.608f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.532f,0.508f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 35)
					{
						ITween.Moves("HairLayer1",-0.58f,0.27f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",20.103f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 36)
					{
						ITween.Moves("HairLayer2",-0.48f,0.63f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",20.553f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Braid step loading BraidingS10. The 0.5 scale is written again and the
					// layers move lower.
					if(GameManager.Instance.ArrowCount == 37)
					{
						ITween.Rotations("HairLayer3",1.859f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS10");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						for(int i=1;i<=3;i++)
						{
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.5f,0.5f,0.5f);
						}

						ITween.Moves("HairLayer1",-0.664f,-0.065f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",-0.564f,0.295f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.544f,0.195f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// HairLayer1 adjustment between braid steps, with a small negative angle.
					if(GameManager.Instance.ArrowCount == 38)
					{
						ITween.Moves("HairLayer1",-0.600f,0.020f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",-5.294f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 39)
					{
						ITween.Moves("HairLayer2",-0.580f,0.170f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",1.169f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Braid step loading BraidingS11, with the layers shrunk to 0.4 in x and y.
					if(GameManager.Instance.ArrowCount == 40)
					{
						ITween.Rotations("HairLayer3",16.165f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS11");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						for(int i=1;i<=3;i++)
						{
							// The x and y components are 0.4 and z is 0.5, unlike the uniform
							// values used at the other shrink steps.
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.4f,0.4f,0.5f);
						}

						ITween.Moves("HairLayer1",-0.598f,-0.46f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",-0.578f,-0.310f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.498f,-0.43f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 41)
					{
						ITween.Moves("HairLayer1",-0.560f,-0.403f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",9.171f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 42)
					{
						ITween.Moves("HairLayer2",-0.554f,-0.321f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-13.241f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Braid step loading BraidingS12, with the layers shrunk to 0.3.
					if(GameManager.Instance.ArrowCount == 43)
					{
						ITween.Rotations("HairLayer3",15.0f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS12");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						for(int i=1;i<=3;i++)
						{
							// Shrink to 0.3 on every axis.
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.3f,0.3f,0.3f);
						}

						ITween.Moves("HairLayer1",-0.621f,-0.907f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",-0.615f,-0.825f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.505f,-0.945f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 44)
					{
						ITween.Moves("HairLayer1",-0.63f,-0.871f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",24.053f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 45)
					{
						ITween.Moves("HairLayer2",-0.578f,-0.695f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",-3.886f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Braid step loading BraidingS13, with the layers shrunk to 0.2.
					if(GameManager.Instance.ArrowCount == 46)
					{
						ITween.Rotations("HairLayer3",-16.631f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS13");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();


						for(int i=1;i<=3;i++)
						{
							// Shrink to 0.2 on every axis, the last visible size before count 49.
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0.2f,0.2f,0.2f);
						}

						ITween.Moves("HairLayer1",-0.461f,-1.129f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer2",-0.556f,-1.142f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Moves("HairLayer3",-0.415f,-1.166f,0.1f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 47)
					{
						ITween.Moves("HairLayer1",-0.601f,-1.119f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer1",14.037f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					if(GameManager.Instance.ArrowCount == 48)
					{
						ITween.Moves("HairLayer2",-0.507f,-1.155f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
						ITween.Rotations("HairLayer2",18.923f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);
					}
					// Count 49 is the last braid step. It loads BraidingS14 and sets the three
					// layers to zero scale, which removes them from view while leaving them
					// active. It issues no Moves calls because nothing remains visible to place.
					if(GameManager.Instance.ArrowCount == 49)
					{
						ITween.Rotations("HairLayer3",-14.631f,0.5f,0.0f,iTween.EaseType.linear,string.Empty,gameObject);

						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("HairStyle/Braiding1/BraidingS14");

						GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
						GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
						GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();

						for(int i=1;i<=3;i++)
						{
							GameObject.Find("HairLayer" + i).transform.localScale = new Vector3(0f,0f,0f);
						}
					}
						
					// No branch matches count 50, so that pass only reaches the log line and the
					// ArrowSet call. Counts 51, 52 and 53 each reveal one OtherBraidingStyle
					// object, set its Animator speed to 1 so its animation plays at normal rate,
					// and start its smoke and star particle systems.
					if(GameManager.Instance.ArrowCount == 51)	
					{
						Debug.Log("ho gya hai");

						GameObject.Find("OtherBraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("OtherBraidingStyle1").GetComponent<Animator>().speed = 1f;
						GameObject.Find("SmokeP").GetComponent<ParticleSystem>().Play();
						GameObject.Find("StarP").GetComponent<ParticleSystem>().Play();
						// Invoke calls a method by its string name after one second, so renaming
						// PartiDelay without updating this string stops the delayed effects
						// without a compile error.
						Invoke("PartiDelay",1f);
					}
					if(GameManager.Instance.ArrowCount == 52)	
					{
						GameObject.Find("OtherBraidingStyle2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("OtherBraidingStyle2").GetComponent<Animator>().speed = 1f;
						GameObject.Find("SmokeP2").GetComponent<ParticleSystem>().Play();
						GameObject.Find("StarP2").GetComponent<ParticleSystem>().Play();
						// Same pattern as count 51 for the second object, with the SmokeP2 and
						// StarP2 particle systems.
						Invoke("PartiDelay",1f);
					}
					if(GameManager.Instance.ArrowCount == 53)	
					{
						GameObject.Find("OtherBraidingStyle3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
						GameObject.Find("OtherBraidingStyle3").GetComponent<Animator>().speed = 1f;
						GameObject.Find("SmokeP3").GetComponent<ParticleSystem>().Play();
						GameObject.Find("StarP3").GetComponent<ParticleSystem>().Play();
						// Count 53 reveals the third object. The ArrowSet call scheduled below
						// then runs its finishing branch because ArrowCount is still 53.
						Invoke("PartiDelay",1f);
					}
					// Logs the count of the pass that just finished, before ArrowSet increments
					// it.
					print("My Upper Arrow Is " + GameManager.Instance.ArrowCount);
					// Runs on every completed pass, whichever branch above matched, including
					// counts that matched none. The 0.5 second delay lets the tweens started above
					// run before ArrowSet repositions the arrow and comb. The trigger gate stays
					// closed meanwhile because ArrowCircleCount is 8.
					Invoke("ArrowSet",0.5f);
				}
			}
		}
	
	}

	/// <summary>
	/// Plays one randomly chosen TaskS particle system, Front sound and Task sound, using the same
	/// bounds as the braid steps: 1 to 6, 1 to 7 and 1 to 11. Only the Invoke calls in counts 51 to
	/// 53 schedule it.
	/// </summary>
	private void PartiDelay()
	{
		GameObject.Find("TaskS" + UnityEngine.Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + UnityEngine.Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find("Task" + UnityEngine.Random.Range(1,12)).GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Called by name through Invoke after each completed pass. It either finishes the sequence at
	/// count 53 or resets the dots and lays out the next pass, and in both cases it increments
	/// ArrowCount at the end. The layout set for a value N is therefore the one in place while the
	/// player works through pass N+1.
	/// </summary>
	void ArrowSet()
	{

		// Finishing branch. It runs once, when the third OtherBraidingStyle pass completes, and
		// does not reset ArrowCircleCount. That value stays at 8, which keeps OnTriggerEnter2D's
		// gate closed from then on.
		if(GameManager.Instance.ArrowCount == 53)
		{
			for(int i=1;i<=3;i++)
			{
				// Hides the three OtherBraidingStyle objects and the three hair layers by setting
				// their alpha to 0. The objects stay active, so later Find calls on these names
				// still succeed.
				GameObject.Find("OtherBraidingStyle" + i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("HairLayer" + i).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			}
			// Moves StraightArrow to the same off-to-the-side position that counts 50 to 52 use.
			GameObject.Find("StraightArrow").transform.localPosition = new Vector3(5.45f,0.21f,0f);
			GameObject.Find("BraidingStyle1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			// Removes the comb's drag component and its 3D BoxCollider, so the comb can no longer
			// be dragged. Destroy takes effect at the end of the frame, so both components still
			// exist for the rest of this call.
			Destroy(GameObject.Find("Comb").GetComponent<Drag3Comb>());
			Destroy(GameObject.Find("Comb").GetComponent<BoxCollider>());
			// Tweens the comb toward x 6.16 and y 1.26 with an elastic ease. The extra 0.5
			// argument, absent in the trigger's calls, gives this exit a delay value.
			ITween.Moves("Comb",6.16f,1.26f,0.5f,0.5f,iTween.EaseType.easeInElastic,string.Empty,gameObject);
			GameObject.Find("Hair1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin1").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin2").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin2s").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin3").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin3s").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin4").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin4s").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Hairpin5").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
			// All working sprites above are set transparent and only Final is made opaque, so
			// Final is the one visible result of this sequence.
			GameObject.Find("Final").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			// Advances the flow through Hair3Style on the object found by this exact name. Find
			// matches names exactly, so the scene object must carry the same spelling.
			GameObject.Find("HairSytle3").GetComponent<Hair3Style>().NextBtn();
		}
		else
		{
			// Resets the pass. Setting ArrowCircleCount back to 1 reopens the trigger gate and
			// makes ArrowDot1 the next expected dot again.
			GameManager.Instance.ArrowCircleCount = 1;
			print(GameManager.Instance.ArrowCount);
			// Restores all seven dots. The Animator bool is cleared, the ArrowDotU markers are
			// scaled to zero, and each ArrowDot collider is re-enabled because OnTriggerEnter2D
			// disabled it when touched. The bound 7 must match the dot count that OnTriggerEnter2D
			// checks against.
			for(int i=1;i<=7;i++)
			{
				GameObject.Find("ArrowDotU" + i).GetComponent<Animator>().SetBool("ArrowDotAnim",false);
				GameObject.Find("ArrowDotU" + i).transform.localScale = new Vector3(0f,0f,0f);
				GameObject.Find("ArrowDot" + i).GetComponent<CircleCollider2D>().enabled = true;
			}

			// Each branch here places StraightArrow and turns the comb for the next pass. Because
			// ArrowCount is incremented at the end of this method, the branch for 2 sets the
			// layout seen while pass 3 is played. No branch matches 1, so the layout from before
			// is kept for pass 2.
			if(GameManager.Instance.ArrowCount == 2)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.2f,-0.95f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,-158.87f);
				// Counts 2 to 4 set only the comb's rotation. The comb's scale is left as it was
				// until count 5.
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,65);
			}
			if(GameManager.Instance.ArrowCount == 3)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.21f,-1.05f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,151.4f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,2.8f);
			}
			if(GameManager.Instance.ArrowCount == 4)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.313f,1.548f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,112.9f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-39.511f);
			}
			if(GameManager.Instance.ArrowCount == 5)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.69f,1.38f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,-148.874f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-180.852f);
				// A negative y scale mirrors the comb vertically, so the same sprite can face the
				// other way along the arrow. Later branches switch the sign back and forth, and
				// every branch from 5 on writes the full scale explicitly.
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 6)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.48f,1.16f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,-154.168f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-187.439f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 7)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.48f,1.16f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,-154.168f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-187.439f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 8)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.103f,1.244f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,199.095f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,171.060f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 9)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.92f,1.44f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,161.911f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,130.434f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 10)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.05f,1.42f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,156.694f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,126.571f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 11)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.57f,1.060f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,148.246f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,356.533f);
				// Count 11 turns the comb's y scale positive again. At 356.533 degrees the
				// rotation is close to upright.
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 12)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.49f,0.89f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,194.555f);
				// Euler angles above 360 wrap around. 522.454 minus 360 gives 162.454 degrees, so
				// this faces about the same way as the other flipped-comb angles near 130 to 170.
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,522.454f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 13)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(1.165f,0.802f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,182.776f);
				// 509.812 minus 360 gives 149.812 degrees, the same rotation that count 14 writes
				// directly. The comb therefore does not turn between these two passes, and only
				// the arrow moves.
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,509.812f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 14)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.91f,0.56f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,182.776f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,149.812f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 15)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.701f,0.627f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,159.179f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,131.463f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 16)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0.89f,0.64f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,174.886f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,143.083f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 17)
			{
				// From count 17 the arrow moves to the left and lower area and the comb returns to
				// positive y scale, matching the lower hair positions the trigger sets for those
				// passes.
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.5f,0.21f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,136.732f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-5.781f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 18)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0f,-0.04f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,170.648f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,18.34f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 19)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.063f,0.118f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,136.528f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-12.444f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 20)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(0f,-0.18f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,182.609f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,33.078f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 21)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.76f,0.11f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,133.894f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-9.793f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 22)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.48f,0.03f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,151.007f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,3.547f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 23)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.877f,0.034f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,138.904f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-9.793f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 24)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.754f,-0.089f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,149.449f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,3.648f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 25)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.05f,0.12f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,130.86f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-18.352f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 26)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.26f,-0.9f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,154.4f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,10.686f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 27)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.030f,-1.170f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,183.204f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,33.859f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 28)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.71f,-1.490f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,200.862f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,53.591f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 29)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.55f,-1.670f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,204.372f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,57.427f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			// Count 30 keeps the arrow position and comb angle from count 29 and changes only the
			// arrow's rotation.
			if(GameManager.Instance.ArrowCount == 30)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.55f,-1.670f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,212.724f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,57.427f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 31)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.120f,-1.780f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,181.716f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,30.042f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 32)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.13f,-1.82f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,171.758f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,20.792f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 33)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.930f,-2.000f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,181.956f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,33.522f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 34)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.7f,-2.09f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,204.611f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,55.224f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 35)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.800f,-2.57f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,189.829f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,39.30f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 36)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.16f,-2.47f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,157.954f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,12.413f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 37)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.92f,-2.57f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,180.921f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,30.784f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 38)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.64f,-2.63f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,208.768f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,178.989f);
				// Count 38 mirrors the comb again. At 39 it returns to positive scale, and at 41
				// and 42 it is mirrored once more.
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 39)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.91f,-2.59f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,176.896f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,26.392f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			// Count 40 writes the same arrow and comb values as count 39, so nothing moves between
			// those passes.
			if(GameManager.Instance.ArrowCount == 40)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.91f,-2.59f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,176.896f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,26.392f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 41)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.745f,-3.042f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,195.436f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,166.612f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 42)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.556f,-2.926f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,202.747f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,170.561f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,-0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 43)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-1.28f,-3.07f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,141.488f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,-11f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 44)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.71f,-2.81f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,-176.007f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,46.636f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 45)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.98f,-3.0f,0);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,178.84f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,28.275f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 46)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.98f,-3.0f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,165.115f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,13.44f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 47)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.73f,-2.89f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,183.25f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,33.989f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			// Counts 47, 48 and 49 all write the same values, so the layout stays fixed from pass
			// 48 through pass 50.
			if(GameManager.Instance.ArrowCount == 48)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.73f,-2.89f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,183.25f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,33.989f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}
			if(GameManager.Instance.ArrowCount == 49)
			{
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(-0.73f,-2.89f,0f);
				GameObject.Find("StraightArrow").transform.localRotation = Quaternion.Euler(0,0,183.25f);
				GameObject.Find("Comb").transform.localRotation = Quaternion.Euler(0,0,33.989f);
				GameObject.Find("Comb").transform.localScale = new Vector3(0.7138483f,0.7138483f,0.7138483f);
			}


			// Counts 50, 51 and 52 run identical steps. The comb loses its drag component and
			// BoxCollider and tweens away, the arrow is moved off to the side, and HairPinBtn
			// becomes clickable. Because the trigger has no branch for 50, finishing pass 50 leads
			// straight here.
			if(GameManager.Instance.ArrowCount == 50)
			{
				Destroy(GameObject.Find("Comb").GetComponent<Drag3Comb>());
				Destroy(GameObject.Find("Comb").GetComponent<BoxCollider>());
				ITween.Moves("Comb",6.16f,1.26f,0.5f,0.5f,iTween.EaseType.easeInElastic,string.Empty,gameObject);
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(5.45f,0.21f,0f);
				// Making the UI Button interactable lets the player press it. Its click handler is
				// not set here.
				GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = true;
				// AddComponent attaches a new ButtonEffect instance to HairPinBtn each time one of
				// these branches runs.
				GameObject.Find("HairPinBtn").AddComponent<ButtonEffect>();
			}

			if(GameManager.Instance.ArrowCount == 51)
			{
				Destroy(GameObject.Find("Comb").GetComponent<Drag3Comb>());
				Destroy(GameObject.Find("Comb").GetComponent<BoxCollider>());
				ITween.Moves("Comb",6.16f,1.26f,0.5f,0.5f,iTween.EaseType.easeInElastic,string.Empty,gameObject);
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(5.45f,0.21f,0f);
				GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = true;
				GameObject.Find("HairPinBtn").AddComponent<ButtonEffect>();
			}

			if(GameManager.Instance.ArrowCount == 52)
			{
				Destroy(GameObject.Find("Comb").GetComponent<Drag3Comb>());
				Destroy(GameObject.Find("Comb").GetComponent<BoxCollider>());
				ITween.Moves("Comb",6.16f,1.26f,0.5f,0.5f,iTween.EaseType.easeInElastic,string.Empty,gameObject);
				GameObject.Find("StraightArrow").transform.localPosition = new Vector3(5.45f,0.21f,0f);
				GameObject.Find("HairPinBtn").GetComponent<Button>().interactable = true;
				GameObject.Find("HairPinBtn").AddComponent<ButtonEffect>();
			}
		}
	
		// This increment runs after both branches, so the next trigger pass and the next ArrowSet
		// both see the new value. After the finishing branch it moves 53 to 54, and no branch in
		// either method matches 54.
		GameManager.Instance.ArrowCount ++;

	}
	// Update is called once per frame
	void Update () {
		
	}
}
