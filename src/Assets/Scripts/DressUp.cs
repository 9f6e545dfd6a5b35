/*
 * Runs the dress-up screen. Awake places the shared "body1" object. Start applies makeup sprites
 * from GameManager, hides the category panels, crown and purse, sets the two video-locked dresses
 * from PlayerPrefs, and tweens the four category buttons in. Each Change handler swaps one sprite,
 * sets its flag and plays a random particle and two random sounds; Update brings in the next
 * button once all four flags are set. NextScene tweens the category buttons out, and the last
 * tween names BtnsM, which brings in home, replay and rate. Rewarded ads write a "Vid"+number key
 * that Start and HandleShowResult read back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DressUp : MonoBehaviour
{
/// <summary>
/// Category panels: DecorationBtn turns on one of them, and Start turns all four off.
/// </summary>
public GameObject CrownAct;
	public GameObject DressAct;
	public GameObject PurseAct;
	public GameObject SheosAct;
	/// <summary>
	/// Scroll contents, one per category, that DecorationBtn puts into the Grid2 ScrollRect.
	/// </summary>
	public RectTransform ContentCrown;
	public RectTransform ContentDress;
	public RectTransform ContentPurse;
	public RectTransform ContentSheos;

	/// <summary>
	/// Btn1 to Btn4 are set once crown, dress, purse and shoes have each been picked. BtnAll
	/// latches so that Update starts the next-button tween only once.
	/// </summary>
	public bool	Btn1,Btn2,Btn3,Btn4,BtnAll;
	public GameObject Boxs;
	/// <summary>
	/// Set by ShowRewardedAd and read by HandleShowResult to build the "Vid"+number key, so only
	/// the latest request's number is kept.
	/// </summary>
	int RewardNum;
	
	public GameObject cnvs;
	iTweens ITween = new iTweens ();
	
	/// <summary>
	/// HairStyle 1, 2 and 3 all give body1 the same position and scale. Any other value leaves
	/// body1 where the scene put it.
	/// </summary>
	void Awake ()
	{
		
		if(GameManager.Instance.HairStyle == 1)
		{
			GameObject.Find("body1").transform.position = new Vector3(-1.92f,2.89f,0);
			GameObject.Find("body1").transform.localScale = new Vector3(0.2170737f, 0.2381122f,0.2381122f);
		}
		if(GameManager.Instance.HairStyle == 2)
		{
			GameObject.Find("body1").transform.position = new Vector3(-1.92f,2.89f,0);
			GameObject.Find("body1").transform.localScale = new Vector3(0.2170737f, 0.2381122f,0.2381122f);
		}
		if(GameManager.Instance.HairStyle == 3)
		{
			GameObject.Find("body1").transform.position = new Vector3(-1.92f,2.89f,0);
			GameObject.Find("body1").transform.localScale = new Vector3(0.2170737f, 0.2381122f,0.2381122f);
		}
	}
	void Start ()
	{

		print (GameManager.Instance.LipSticksClr);
		// The key is the object's name, so "Vid1" matches the "Vid"+RewardNum key written when
		// RewardNum is 1. A stored 1 makes the overlay transparent, disables its button and
		// enables Dress9B. Any other value keeps the overlay and blocks Dress9B.
		if(PlayerPrefs.GetInt(GameObject.Find("Vid1").name) == 1)
		{
			GameObject.Find("Vid1").GetComponent<Image>().color = new Color(1,1,1,0);
			GameObject.Find("Vid1").GetComponent<Button>().enabled = false;
			GameObject.Find("Dress9B").GetComponent<Button>().interactable = true;
		}
		else
		{
			GameObject.Find("Vid1").GetComponent<Image>().color = new Color(1,1,1,1);
			GameObject.Find("Vid1").GetComponent<Button>().interactable = true;
			GameObject.Find("Dress9B").GetComponent<Button>().interactable = false;
		}
		
		// Same check for "Vid2", which gates Dress10B.
		if(PlayerPrefs.GetInt(GameObject.Find("Vid2").name) == 1)
		{
			GameObject.Find("Vid2").GetComponent<Image>().color = new Color(1,1,1,0);
			GameObject.Find("Vid2").GetComponent<Button>().enabled = false;
			GameObject.Find("Dress10B").GetComponent<Button>().interactable = true;
		}
		else
		{
			GameObject.Find("Vid2").GetComponent<Image>().color = new Color(1,1,1,1);
			GameObject.Find("Vid2").GetComponent<Button>().interactable = true;
			GameObject.Find("Dress10B").GetComponent<Button>().interactable = false;
		}
		// Resets all flags and hides every panel on each load, so progress from an earlier visit
		// does not carry over.
		Boxs.SetActive(false);
		Btn1 = false;Btn2 = false;Btn3= false;Btn4 = false;BtnAll = false;
		CrownAct.SetActive(false);
		DressAct.SetActive(false);
		PurseAct.SetActive(false);
		SheosAct.SetActive(false);
		
		// Purse and crown start at alpha 0. PurseChange and CrownChange set alpha back to 1 when
		// one is picked.
		GameObject.Find("Purse").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("Crown").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		
		// Each path is a folder plus the stored index. For example, LipSticksClr 3 loads
		// "Makeup/lips/Lips3".
		GameObject.Find("CheekShade1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/cheekShades/CheekShade"+GameManager.Instance.brushesClr);
		GameObject.Find("Lips").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/lips/Lips"+GameManager.Instance.LipSticksClr);
		GameObject.Find("EarRings").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/earRing/EarRing"+GameManager.Instance.EarRing);
		GameObject.Find("Lense").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/lense/Lense"+GameManager.Instance.lense);
		GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Makeup/hairs/HairDeco"+GameManager.Instance.Hair);
		
		ITween.Moves("CrownBtn",  -2.38f, 1, 1, 0.5f, iTween.EaseType.easeOutElastic, "", gameObject);
		ITween.Moves("DressBtn",  -2.38f,-0.35f, 1, 0.6f, iTween.EaseType.easeOutElastic, "", gameObject);
		ITween.Moves("PurseBtn",  -2.38f, -1.66f, 1, 0.7f, iTween.EaseType.easeOutElastic, "", gameObject);
		ITween.Moves("ShoesBtn",  -2.38f, -3.02f, 1, 0.8f, iTween.EaseType.easeOutElastic, "", gameObject);
	}
	
	/// <summary>
	/// num 1 to 4 picks the crown, dress, purse or shoes panel and points Grid2 at the matching
	/// content. Any other num changes nothing.
	/// </summary>
	void DecorationBtn (int num)
	{
		 if(num == 1)
		 {
			CrownAct.SetActive(true);
			DressAct.SetActive(false);
			PurseAct.SetActive(false);
			SheosAct.SetActive(false);
			 GameObject.Find("Grid2").GetComponent<ScrollRect>().content = ContentCrown;
		 }
		 if(num == 2)
		 {
			 CrownAct.SetActive(false);
			 DressAct.SetActive(true);
			 PurseAct.SetActive(false);
			 SheosAct.SetActive(false);
			 GameObject.Find("Grid2").GetComponent<ScrollRect>().content = ContentDress;
		  }
		  if(num == 3)
		  {
			 CrownAct.SetActive(false);
			 DressAct.SetActive(false);
			 PurseAct.SetActive(true);
			 SheosAct.SetActive(false);
			 GameObject.Find("Grid2").GetComponent<ScrollRect>().content = ContentPurse;
		  }
		  if(num == 4)
		  {
			 CrownAct.SetActive(false);
			 DressAct.SetActive(false);
			 PurseAct.SetActive(false);
			 SheosAct.SetActive(true);
			 GameObject.Find("Grid2").GetComponent<ScrollRect>().content = ContentSheos;
		  }
		
	}
	/// <summary>
	/// Random.Range with int bounds excludes the upper one, so this plays one of TaskS1..TaskS6,
	/// Front1..Front7 and Task1..Task11.
	/// </summary>
	public void CrownChange (int CrowNum)
	{
		Btn1 = true;
		// TaskP takes the crown's local x and y as its world position, with z 0.
		GameObject.Find("TaskP").transform.position = new Vector3(GameObject.Find("Crown").transform.localPosition.x,GameObject.Find("Crown").transform.localPosition.y,0);
		GameObject.Find("TaskS" + Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find ("Task" + Random.Range (1, 12)).GetComponent<AudioSource>().Play();
		
		// The crown must be made opaque here because Start left it at alpha 0.
		GameObject.Find("Crown").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		GameObject.Find ("Crown").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("Dressup/crown/Crown" + CrowNum);
		
	}
	/// <summary>
	/// Each dress sprite gets its own local offset, and numbers 5 to 10 share one offset. A number
	/// outside 1 to 10 keeps the previous position but still builds a load path from the number.
	/// </summary>
	public void DressChange (int DressNum)
	{
		
		Btn2 = true;
		GameObject.Find("TaskP").transform.position = new Vector3(GameObject.Find("Dresses").transform.localPosition.x,GameObject.Find("Dresses").transform.localPosition.y,0);
		GameObject.Find("TaskS" + Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find ("Task" + Random.Range (1, 12)).GetComponent<AudioSource>().Play();
		if(DressNum == 1)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.14f,-0.09f,0);
		}
		if(DressNum == 2)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.12f,-0.12f,0);
		}
		if(DressNum == 3)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.177f,0.23f,0);
		}
		if(DressNum == 4)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.14f,-0.08f,0);
		}
		if(DressNum == 5)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.134f,-0.06f,0);
		}
		if(DressNum == 6)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.134f,-0.06f,0);
		}
		if(DressNum == 7)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.134f,-0.06f,0);
		}
		if(DressNum == 8)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.134f,-0.06f,0);
		}
		if(DressNum == 9)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.134f,-0.06f,0);
		}
		if(DressNum == 10)
		{
			GameObject.Find ("Dresses").transform.localPosition = new Vector3(0.134f,-0.06f,0);
		}
		// Loads "Dressup/dress/Dress"+DressNum. For example, 9 gives "Dressup/dress/Dress9".
		GameObject.Find ("Dresses").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("Dressup/dress/Dress" + DressNum);
	}
	/// <summary>
	/// Same pattern as CrownChange, for the purse, which also starts at alpha 0.
	/// </summary>
	public void PurseChange (int PurseNum)
	{
		Btn3 = true;
		GameObject.Find("TaskP").transform.position = new Vector3(GameObject.Find("Purse").transform.localPosition.x,GameObject.Find("Purse").transform.localPosition.y,0);
		GameObject.Find("TaskS" + Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find ("Task" + Random.Range (1, 12)).GetComponent<AudioSource>().Play();
		GameObject.Find("Purse").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		GameObject.Find ("Purse").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("Dressup/purse/Purse" + PurseNum);
	}
	
	/// <summary>
	/// Shoes start visible, so no alpha change is needed.
	/// </summary>
	public void ShoeChange (int ShoeNum)
	{
		Btn4 = true;
		GameObject.Find("TaskP").transform.position = new Vector3(GameObject.Find("Shoes").transform.localPosition.x,GameObject.Find("Shoes").transform.localPosition.y,0);
		GameObject.Find("TaskS" + Random.Range(1,7)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Front" + Random.Range(1,8)).GetComponent<AudioSource>().Play();
		GameObject.Find ("Task" + Random.Range (1, 12)).GetComponent<AudioSource>().Play();
		GameObject.Find ("Shoes").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("Dressup/shoes/Shoes" + ShoeNum);
	}
	
	
	void Update ()
	{
		// Portrait orientation is set again on every frame.
		Screen.orientation = ScreenOrientation.Portrait;
		// After all four categories have been picked, NextBtn tweens in, and BtnAll stops it from
		// starting again on later frames.
		if(!BtnAll && Btn1 && Btn2 && Btn3 && Btn4)
		{
			
			ITween.Moves("NextBtn",  1.9f, -3.89f, 1, 0.2f, iTween.EaseType.easeOutElastic, "", gameObject);
			BtnAll = true;
		}
	}
	
	/// <summary>
	/// If the "rewardedVideo" placement is ready, the method saves num and shows the ad with
	/// HandleShowResult as callback. If not, it shows the Boxs panel.
	/// </summary>
	public void ShowRewardedAd(int num)
	{	
		if (Advertisement.IsReady("rewardedVideo"))
		{
			Debug.Log("ffff");
			RewardNum = num;
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
		else
		{
			Boxs.SetActive(true);
			Debug.Log("ffff2");
		}
	}
	/// <summary>
	/// On Finished, the method sets "Vid"+RewardNum to 1 and then checks both keys again. Any dress
	/// whose key is 1 is unlocked and prefs are saved. Skipped or Failed only hide Boxs.
	/// </summary>
	private void HandleShowResult (ShowResult result)
	{
		switch (result) 
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			PlayerPrefs.SetInt("Vid" + RewardNum, 1);
			if (PlayerPrefs.GetInt (GameObject.Find ("Vid1").name) == 1) 
			{
				PlayerPrefs.Save();
				GameObject.Find ("Vid1").GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Vid1").GetComponent<Button> ().enabled = false;
				GameObject.Find ("Dress9B").GetComponent<Button> ().interactable = true;
			}
			if (PlayerPrefs.GetInt (GameObject.Find ("Vid2").name) == 1) 
			{
				PlayerPrefs.Save();
				GameObject.Find ("Vid2").GetComponent<Image> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Vid2").GetComponent<Button> ().enabled = false;
				GameObject.Find ("Dress10B").GetComponent<Button> ().interactable = true;
			}
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			Boxs.SetActive(false);
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			Boxs.SetActive(false);
			break;
		}
	}
	/// <summary>
	/// Hides Boxs and makes Dress1B to Dress7B interactable, since the loop stops before 8. Dress9B
	/// and Dress10B are not changed.
	/// </summary>
	void OKBtn ()
	{
		Boxs.SetActive(false);
		
		
		for (int i = 1; i < 8; i++) 
		{
			GameObject.Find("Dress"+i+"B").GetComponent<Button>().interactable = true;
		}
		
	}
	
	/// <summary>
	/// Plays the celebration effects, then disables and hides NextBtn so it cannot be pressed
	/// twice. The category buttons tween off, and the shoes tween names BtnsM to run next.
	/// </summary>
	void NextScene()
	{
		GameObject.Find("Blue1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("par_main_red").GetComponent<ParticleSystem>().Play();
		GameObject.Find("par_main_green").GetComponent<ParticleSystem>().Play();
		GameObject.Find("FireworksSound").GetComponent<AudioSource>().Play();
		
		
		GameObject.Find("NextBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("NextBtn").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("NextBtn").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		
		ITween.Moves("CrownBtn",  -5.3f, 1, 1, 0.1f, iTween.EaseType.easeInElastic, "", gameObject);
		ITween.Moves("DressBtn",  -5.3f,-0.35f, 1, 0.2f, iTween.EaseType.easeInElastic, "", gameObject);
		ITween.Moves("PurseBtn",  -5.3f, -1.66f, 1, 0.3f, iTween.EaseType.easeInElastic, "", gameObject);
		ITween.Moves("ShoesBtn",  -5.3f, -3.02f, 1, 0.4f, iTween.EaseType.easeInElastic, "BtnsM", gameObject);
		
		cnvs.SetActive(false);
	}
	
	/// <summary>
	/// Calls TsAdsManager.ShowChartboost, then tweens in the home, replay and rate buttons.
	/// </summary>
	void BtnsM()
	{
		TsAdsManager.ShowChartboost();
		ITween.Moves("HomeBtn", -2.480938f, -0.0122273f, 1, 0.1f, iTween.EaseType.easeOutElastic, "", gameObject);
		ITween.Moves("ReplayBtn", -2.480938f, -1.47f, 1, 0.2f, iTween.EaseType.easeOutElastic, "", gameObject);
		ITween.Moves("RateBtn",  -2.480938f, -2.83f, 1, 0.3f, iTween.EaseType.easeOutElastic, "", gameObject);
	}
	/// <summary>
	/// Destroys body1 before loading scene index 0. Replay does the same with scene 1.
	/// </summary>
	void Home()
	{
		Destroy(GameObject.Find("body1"));
		SceneManager.LoadScene(0);
	}
	void Replay()
	{
		Destroy(GameObject.Find("body1"));
		SceneManager.LoadScene(1);
	}
	void Rate()
	{
		TsAdsManager.RateUs();
	}
}
