/*
 * Drags the comb and two hairpins of a hair-styling step, choosing behaviour by object name and
 * pointing the shared Arrow through Hair2Style. A hairpin dropped inside its target box is snapped
 * to a fixed position and scale. It then loses this component and its collider, plays a random
 * effect and sounds, and calls AgainCombAl. Release returns the object to the local position
 * stored in Start, and the three events fire after each built-in step.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag2Comb : MonoBehaviour {

	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press time, added each drag frame so
	/// the grab point stays under the cursor.
	/// </summary>
	private Vector3 offset;
	public Vector3 Pos;
	public int Sort;


	#region 事件代理
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	#endregion

	void Start () {
		Pos = transform.localPosition;
		Sort = GetComponent<SpriteRenderer>().sortingOrder;
	}


	void OnMouseDown()
	{
		offset = gameObject.transform.position -Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		GameObject.Find("Down"+Random.Range(1,4)).GetComponent<AudioSource>().Play();
		if(transform.name == "Comb")
		{
			// The comb uses an unrotated arrow with leftArrow; the hairpins turn it -90 degrees
			// and use downArrow.
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("HairSytle2").GetComponent<Hair2Style>().leftArrow(10f,2.06f);
		}
		if(transform.name == "Hairpin1")
		{
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,-90);
			GameObject.Find("HairSytle2").GetComponent<Hair2Style>().downArrow(0.608f,-2.021f);
			// Lifts the pin and its first child above the scene while held, so the pin needs at
			// least one child.
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
			gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 51;
		}
		if(transform.name == "Hairpin2s")
		{
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,-90);
			GameObject.Find("HairSytle2").GetComponent<Hair2Style>().downArrow(-0.8f,-1.94f);
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
			gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder =51;
		}
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}		
	}
		
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+ offset;		
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y ,0);
		if(transform.name == "Hairpin1")
		{
			
			// Hairpin1 target box is x -0.057 to 1.225 and y -3.945 to -2.941, bounds excluded;
			// for example, (0.5, -3.0) places it.
			if(gameObject.transform.position.x>-0.057f)
			{
				if(gameObject.transform.position.y>-3.945f)
				{
					if(gameObject.transform.position.x<1.225f)
					{
						if(gameObject.transform.position.y<-2.941f)
						{
							// Destroy is deferred to the end of the frame, so the rest of this
							// block still runs.
							Destroy(gameObject.GetComponent<Drag2Comb>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
							// Random picks with exclusive upper bounds: TaskS1 to TaskS6, Front1
							// to Front7, Task1 to Task11.
							GameObject.Find("TaskS"+Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
							GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
							GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
							// Once placed, the pin drops to sorting order 6 with its child at 8.
							gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
							gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder =8;
							// Fixed local spot and uniform scale, so the pin always ends in the
							// same place wherever it was dropped inside the box.
							gameObject.transform.localPosition = new Vector3(0.501f,-2.999f,0f);
							gameObject.transform.localScale = new Vector3(0.4295104f,0.4295104f,0.4295104f);
							GameObject.Find("HairSytle2").GetComponent<Hair2Style>().AgainCombAl();
						}
					}
				}
			}
		}
		
		if(transform.name == "Hairpin2s")
		{
			
			
			// Hairpin2s target box is x -1.11 to 0.204 and y -4.043 to -2.794, bounds excluded.
			if(gameObject.transform.position.x>-1.11f)
			{
				if(gameObject.transform.position.y>-4.043f)
				{
					if(gameObject.transform.position.x<0.204f)
					{
						if(gameObject.transform.position.y<-2.794f)
						{
							Destroy(gameObject.GetComponent<Drag2Comb>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
							GameObject.Find("TaskS"+Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
							GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
							GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
							gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
							gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder =8;
							gameObject.transform.localPosition = new Vector3(-0.672f,-2.851f,0f);
							gameObject.transform.localScale = new Vector3(0.4295104f,0.4295104f,0.4295104f);
							GameObject.Find("HairSytle2").GetComponent<Hair2Style>().AgainCombAl();
						}
					}
				}
			}
			
		}
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		// Snaps back before the per-name handling; the hairpin branches repeat the same reset.
		gameObject.transform.localPosition = Pos;	
		GameObject.Find("Up"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		if(transform.name == "Comb")
		{
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("HairSytle2").GetComponent<Hair2Style>().leftArrow(-0.23f,2.06f);
		}
		if(transform.name == "Hairpin1")
		{
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,-90);
			// Both hairpins send the arrow to the same release point.
			GameObject.Find("HairSytle2").GetComponent<Hair2Style>().downArrow(2f,1.54f);
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}
		if(transform.name == "Hairpin2s")
		{
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0,0,-90);
			GameObject.Find("HairSytle2").GetComponent<Hair2Style>().downArrow(2f,1.54f);			gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
