/*
 * Drags a decoration tool whose current step is chosen by the static Hair2Decoration.Counter.
 * Pressing removes the tool's ButtonEffect and iTween motion and raises it to sorting order 50.
 * Releasing restores ButtonEffect, the sorting order and the start position. The tool named
 * ClrBrush tints the braid sprite for the current Counter while inside its bounds. Once that
 * sprite is opaque, the brush plays effects, removes this component and its collider, and calls
 * BrushB.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag2Decoration : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 myPos;
	/// <summary>
	/// posSaved and workedAtPos throttle the brush, so a paint step needs the object to have moved
	/// since the saved position.
	/// </summary>
	private int posSaved,workedAtPos = 0;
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
		gameObject.GetComponent<SpriteRenderer>().sortingOrder =50;
		// The idle effect is removed while held and added back on release, so it cannot fight the
		// drag.
		Destroy(gameObject.GetComponent<ButtonEffect>());
		iTween.Stop(gameObject);
		gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
		gameObject.GetComponent<SpriteRenderer>().sortingOrder =50;
		// Counter values 1 to 4 each have their own arrow point; any other value leaves the arrow
		// where it is.
		if(Hair2Decoration.Counter == 1)
		{
			GameObject.Find("Hair2Decoration").GetComponent<Hair2Decoration>().downArrow(-0.11f,1.07f);
		}
		if(Hair2Decoration.Counter == 2)
		{
			GameObject.Find("Hair2Decoration").GetComponent<Hair2Decoration>().downArrow(1.12f,1.23f);
		}
		if(Hair2Decoration.Counter == 3)
		{
			GameObject.Find("Hair2Decoration").GetComponent<Hair2Decoration>().downArrow(-1.23f,1.23f);
		}
		if(Hair2Decoration.Counter == 4)
		{
			GameObject.Find("Hair2Decoration").GetComponent<Hair2Decoration>().downArrow(-0.05f,2.47f);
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
		
		// Trace: frame 1 saves P0 and paints; frame 2 sees P0 differ from P1, resets and paints;
		// frame 3 saves P2 without painting; frame 4 paints again. A moving brush paints every
		// other frame, and a still cursor stops painting.
		if(posSaved == 0)
		{
			myPos = transform.position;
			posSaved = 1;
		}
		if(myPos != transform.position)
		{
			posSaved = 0;
			workedAtPos = 0;
		}
		
		
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y ,0);
		if(transform.name == "ClrBrush" &&workedAtPos ==0)
		{
			// Only the brush position, with z forced to 0, is tested against the braid sprite's
			// bounds.
			if(GameObject.Find("Hair1BraidingClr"+Hair2Decoration.Counter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
			{
				// Alpha rises 0.008 per paint step, so 0 to 1 takes 125 steps; the next step
				// inside at full alpha finishes the task.
				if(GameObject.Find("Hair1BraidingClr"+Hair2Decoration.Counter).GetComponent<SpriteRenderer>().color.a<1)
				{
					GameObject.Find("Hair1BraidingClr"+Hair2Decoration.Counter).GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("Hair1BraidingClr"+Hair2Decoration.Counter).GetComponent<SpriteRenderer>().color.a+0.008f);
				}
				else
				{
					// Moves the effect object to the braid's world x and y, assigned as its local
					// position.
					GameObject.Find("TaskP").transform.localPosition = new Vector3(GameObject.Find("Hair1BraidingClr"+Hair2Decoration.Counter).transform.position.x,GameObject.Find("Hair1BraidingClr"+Hair2Decoration.Counter).transform.position.y,0);
					GameObject.Find("TaskS"+Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
					GameObject.Find("Front"+Random.Range(1,8)).GetComponent<AudioSource>().Play();
					GameObject.Find("Task"+Random.Range(1,12)).GetComponent<AudioSource>().Play();
					GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
					Destroy(gameObject.GetComponent<Drag2Decoration>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					GameObject.Find("Hair2Decoration").GetComponent<Hair2Decoration>().BrushB();
				}
			}
			workedAtPos = 1;
		}
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

	}
	
	void OnMouseUp()
	{
		
		Cursor.visible = true;
		GameObject.Find("Up"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		gameObject.AddComponent<ButtonEffect>();
		// Every release sends the arrow to the same point, regardless of Counter.
		GameObject.Find("Hair2Decoration").GetComponent<Hair2Decoration>().downArrow(12f,1.07f);
		gameObject.GetComponent<SpriteRenderer>().sortingOrder =Sort;
		gameObject.transform.localPosition = Pos;	
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

}
