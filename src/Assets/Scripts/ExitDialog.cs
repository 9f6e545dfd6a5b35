/*
 * Pressing Escape moves this dialog to a point on the left and tweens it to the centre. It also
 * sets GameManager's b_ExitDialogEnable and disables PlayBtn and RateBtn input. BtnYes quits the
 * app. BtnNo and BtnRate turn both buttons back on, clear the flag and tween the dialog off to the
 * right.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ExitDialog : MonoBehaviour 
{
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// The dialog jumps to its start point on every Escape press, even when it is already
			// shown.
			gameObject.transform.position = new Vector3(-6.807143f,0.1563221f,-0.79f);
			iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0,0,-0.79f),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"oncomplete", "", "oncompletetarget",gameObject));
			GameManager.Instance.b_ExitDialogEnable = true;
			
			GameObject.Find("PlayBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("PlayBtn").GetComponent<BoxCollider>().enabled = false;
			
			GameObject.Find("RateBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("RateBtn").GetComponent<BoxCollider>().enabled = false;
		}		
	}
	
	void BtnYes()
	{
		Application.Quit();
	}
	void BtnNo()
	{
		GameObject.Find("PlayBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("PlayBtn").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("RateBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("RateBtn").GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.b_ExitDialogEnable = false;
		
		
		
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(10,0,-0.79f),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"oncomplete", "", "oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Same steps as BtnNo.
	/// </summary>
	void BtnRate()
	{
		GameObject.Find("PlayBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("PlayBtn").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("RateBtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("RateBtn").GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(10,0,-0.79f),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"oncomplete", "", "oncompletetarget",gameObject));
	}
}
