/*
 * Lets the player drag a sprite, with extra steps for the objects named Shampoo, Shower and dryer.
 * Pressing stores the grab offset and plays a sound. Dragging moves the object under the cursor,
 * and releasing returns it to the local position and sorting order captured in Start. While the
 * shower is dragged, water drops fade in and bubbles fade out; while the dryer is dragged, drops
 * fade out. When the fade ends, the component removes itself and its collider and calls Scene2,
 * and the three events fire after each built-in step.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
	
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press time, added while dragging so the
	/// object keeps its grab point instead of jumping.
	/// </summary>
	private Vector3 offset;
	public int Sort;
	public Vector3 Pos;
	/// <summary>
	/// Set true in Start and cleared by the shower or dryer finish steps so those steps run only
	/// once.
	/// </summary>
	public bool SingleTime;
	
	
	#region 事件代理
	/// <summary>
	/// Raised at the end of press, drag and release handling; skipped when nobody has subscribed.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	#endregion
	
	void Start () {
		
		SingleTime = true;
		Sort = GetComponent<SpriteRenderer>().sortingOrder;
		Pos = transform.localPosition;
		}
	
	void OnMouseDown()
	{
		offset = gameObject.transform.position -Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Random.Range with ints excludes the upper bound, so one of Down1 to Down3 plays.
		GameObject.Find("Down"+Random.Range(1,4)).GetComponent<AudioSource>().Play();
		if(transform.name == "Shampoo")
		{
			GameObject.Find("Scene2").GetComponent<Scene2>().downArrow(0.19f,0.92f);
			GameObject.Find("Scene2").GetComponent<Scene2>().ShampooCap();
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
		}
		if(transform.name == "Shower")
		{
			GameObject.Find("Scene2").GetComponent<Scene2>().downArrow(0.19f,0.92f);
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 45;
			GameObject.Find("WaterP").GetComponent<AudioSource>().Play();
			GameObject.Find("WaterP").GetComponent<ParticleSystem>().Play();
		}
		if(transform.name == "dryer")
		{
			GameObject.Find("Scene2").GetComponent<Scene2>().downArrow(0.19f,0.92f);
			GameObject.Find("DryerP").GetComponent<AudioSource>().Play();
			GameObject.Find("DryerP").GetComponent<ParticleSystem>().Play();
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 45;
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
		
		if(transform.name == "Shower")
		{
			Debug.Log(gameObject);
			// Shower and dryer stay inside x -1.29 to 1.65 and y -1.24 to 2.62; other objects
			// follow the cursor freely.
			gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x, -1.29f, 1.65f), Mathf.Clamp(curPosition.y, -1.24f, 2.62f) ,0);
		}
		else if(transform.name == "dryer")
		{
			gameObject.transform.position = new Vector3(Mathf.Clamp(curPosition.x, -1.29f, 1.65f), Mathf.Clamp(curPosition.y, -1.24f, 2.62f) ,0);
		}
		else
		{
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y ,0);	
		}
		if(transform.name == "Shower")
		{
			// The clamp above already keeps the shower inside this box, so the fade below runs on
			// every drag frame.
			if(gameObject.transform.position.x>-1.53f)
			{
				if(gameObject.transform.position.y>-1.42f)
				{
					if(gameObject.transform.position.x<1.8f)
					{
						if(gameObject.transform.position.y<3.73f)
						{
							for(int i=0;i<GameObject.Find("WaterDrops").transform.childCount;i++)
							{
								// Each drag frame adds 0.006 alpha to every drop and takes 0.006
								// from every bubble; a bubble starting at alpha 1 goes below 0
								// after 167 frames.
								GameObject.Find("WaterDrops").transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("WaterDrops").transform.GetChild(i).GetComponent<SpriteRenderer>().color.a+ 0.006f);
							}
							for(int i=0;i<GameObject.Find("Bubbles").transform.childCount;i++)
							{
								GameObject.Find("Bubbles").transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("Bubbles").transform.GetChild(i).GetComponent<SpriteRenderer>().color.a- 0.006f);
								if(GameObject.Find("Bubbles").transform.GetChild(i).GetComponent<SpriteRenderer>().color.a<0 )
								{
									Debug.Log("ANi");
									// Destroy takes effect at the end of the frame, so the loop
									// keeps visiting later bubbles; this flag keeps the finish
									// steps from repeating.
									if(SingleTime)
									{
										GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
										GameObject.Find("WaterP").GetComponent<AudioSource>().Stop();
										GameObject.Find("WaterP").GetComponent<ParticleSystem>().Stop();	
										Destroy(gameObject.GetComponent<Drag>());
										Destroy(gameObject.GetComponent<BoxCollider>());
										GameObject.Find("Scene2").GetComponent<Scene2>().ShowerBack();
									SingleTime = false;
									}
								}

							}
						}
					}
				}
			}
		}
		
		if(transform.name == "dryer")
		{
			if(gameObject.transform.position.x>-1.53f)
			{
				if(gameObject.transform.position.y>-1.42f)
				{
					if(gameObject.transform.position.x<1.8f)
					{
						if(gameObject.transform.position.y<3.73f)
						{
							for(int i=0;i<GameObject.Find("WaterDrops").transform.childCount;i++)
							{
								GameObject.Find("WaterDrops").transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("WaterDrops").transform.GetChild(i).GetComponent<SpriteRenderer>().color.a- 0.006f);
								// The dryer finishes at the first drop whose alpha falls below 0,
								// using the same once-only flag as the shower.
								if(GameObject.Find("WaterDrops").transform.GetChild(i).GetComponent<SpriteRenderer>().color.a<0 &&SingleTime)
								{
									Debug.Log("ANi");
									GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
									GameObject.Find("DryerP").GetComponent<AudioSource>().Stop();
										GameObject.Find("DryerP").GetComponent<ParticleSystem>().Stop();	
										Destroy(gameObject.GetComponent<Drag>());
										Destroy(gameObject.GetComponent<BoxCollider>());
										GameObject.Find("Scene2").GetComponent<Scene2>().DrayerBack();
									SingleTime = false;

								}
							}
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
		// Plays one of Up1 to Up4, because the upper bound is exclusive.
		GameObject.Find("Up"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
		if(transform.name == "Shampoo")
		{
			GameObject.Find("Scene2").GetComponent<Scene2>().downArrow(-2.55f,2.17f);
			// Stops the cap's iTween motion and puts it back at its fixed local spot with sorting
			// order 14.
			iTween.Stop(GameObject.Find("ShampooCap"));
			GameObject.Find("ShampooCap").transform.localPosition = new Vector3(0.13f,1.68f,0);
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
			GameObject.Find("ShampooCap").GetComponent<SpriteRenderer>().sortingOrder = 14;
			
			gameObject.transform.localPosition = Pos;
		}
		if(transform.name == "Shower")
		{
			// Each tool sends the guide arrow to its own release point, which differs from its
			// press point.
			GameObject.Find("Scene2").GetComponent<Scene2>().downArrow(-1,2.64f);
			gameObject.transform.localPosition = Pos;	
			GameObject.Find("WaterP").GetComponent<AudioSource>().Stop();
			GameObject.Find("WaterP").GetComponent<ParticleSystem>().Stop();
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
		}
		if(transform.name == "dryer")
		{
			GameObject.Find("Scene2").GetComponent<Scene2>().downArrow(-1.42f,2.01f);
			gameObject.transform.localPosition = Pos;	
			GameObject.Find("DryerP").GetComponent<AudioSource>().Stop();
			GameObject.Find("DryerP").GetComponent<ParticleSystem>().Stop();
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
		}

		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}

}
