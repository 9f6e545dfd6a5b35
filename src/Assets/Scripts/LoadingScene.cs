/*
 * Shows a loading bar between scenes. The static LoadScene stores a target number and opens the
 * scene named LoadingScene, where this script fills the bar over about 1.7 seconds and then loads
 * the scene mapped to that number. SceneNumber and showVideoAd are static, so they survive the
 * scene change and carry the request across. At 20 percent fill an ad-logging step runs once, its
 * branch chosen by the scene number and showVideoAd.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScene : MonoBehaviour
{
    public Image LoadingBar;
    float LoadingTime;
    bool barFilled;
    public Text percentageText;


    /// <summary>
    /// Set once the 20 percent step has been handled, so it does not repeat on later frames.
    /// </summary>
    bool interstitialLoaded  = false;


	void Start()
	{
		LoadingBar.fillAmount = 0f;
		// Fill rate per second. Each frame adds 0.6 × deltaTime, so the bar reaches 1 after about
		// 1 / 0.6 ≈ 1.67 seconds, around 100 frames at 60 fps.
		LoadingTime = .60f;
		barFilled = false;
        interstitialLoaded = false;
    }
	void Update()
	{
		if (LoadingBar.fillAmount < 1f)
		{
			LoadingBar.fillAmount += LoadingTime * Time.deltaTime;

            // Scenes 2, 4 and 6 mark the step done at once. Other scenes mark it done only when
            // showVideoAd is true, and they clear that flag so it is used up. With showVideoAd
            // false the check repeats every frame until the bar fills.
            if (LoadingBar.fillAmount * 100f >= 20f && interstitialLoaded == false)
            {
                if (SceneNumber == 2 || SceneNumber == 4  || SceneNumber == 6)
                {
                    Debug.Log(".....................Google Interstitial Showed.....................");
                    interstitialLoaded = true;
                }
                else
                {
                    if (showVideoAd == true)
                    {
                        showVideoAd = false;
                        Debug.Log(".....................Unity Interstitial Showed.....................");
                        interstitialLoaded = true;
                    }
                }
            }

		}

		else if (LoadingBar.fillAmount >= 1f && barFilled == false)
		{
			// barFilled limits goToNextScene to one call, because Update keeps running while the
			// async load proceeds.
			barFilled = true;
            goToNextScene();
		}

		// "f0" rounds to a whole number, e.g. a fill of 0.456 shows "Loading: 46%".
		percentageText.text = "Loading: " + (LoadingBar.fillAmount * 100f).ToString("f0") + "%";
	}

  

    void goToNextScene()
	{
        Debug.Log(".....................Loading The Desired Scene.....................");
        switch(SceneNumber)
        {
            case 0:
                SceneManager.LoadSceneAsync("jhg");
                break;

            case 1:
                SceneManager.LoadSceneAsync("sdfs");
                break;


            case 2:
                SceneManager.LoadSceneAsync("Scene2");
                break;


            case 3:
                SceneManager.LoadSceneAsync("4.1.Bride_Spa");
                break;


            case 4:
                SceneManager.LoadSceneAsync("4.2.Bride_MakeUp");
                break;
            

            case 5:
                SceneManager.LoadSceneAsync("4.3.Bride_DressUpScene");
                break;


            case 6:
                SceneManager.LoadSceneAsync("5.1.Groom_SpaScene");
                break;

            case 7:
                SceneManager.LoadSceneAsync("5.2_Groom_DressUpScene");
                break;

            case 8:
                SceneManager.LoadSceneAsync("6.1.PartyCake_DoughMakingScene");
                break;

            case 9:
                SceneManager.LoadSceneAsync("6.2.PartyCake_DoughBaking");
                break;

            case 10:
                SceneManager.LoadSceneAsync("6.3.PartyCake_ToppingAndDecoration");
                break;

            case 11:
                SceneManager.LoadSceneAsync("7.PartyTableArrangementScene");
                break;

            case 12:
                SceneManager.LoadSceneAsync("8.FinalScene");
                break;


            case 100:
                SceneManager.LoadSceneAsync("1.MainScene");
                break;


            // A number with no case loads nothing, leaving this scene at 100%.
            default:
                break;
        }



       
	}






    /// <summary>
    /// Static so the value set by LoadScene before the switch is still there when the new
    /// LoadingScene instance reads it.
    /// </summary>
    static int SceneNumber = 0;
    public static bool showVideoAd = false;
    public static void LoadScene(int sceneNumber)
    {
        SceneNumber = sceneNumber;

        SceneManager.LoadSceneAsync("LoadingScene");
    }
}
