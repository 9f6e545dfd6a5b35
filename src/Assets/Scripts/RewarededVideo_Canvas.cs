using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

[RequireComponent(typeof(Button))]
public class RewarededVideo_Canvas : MonoBehaviour
{
    Button myButton;
    public GameObject videoIcon;
    Sprite videoIconSprite;
    public Sprite lockIcon;
    string placementId = "rewardedVideo";

    // Use this for initialization
    void Start()
    {
        myButton = GetComponent<Button>();
        videoIconSprite = videoIcon.GetComponent<Image>().sprite;

        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            myButton.onClick.RemoveListener(ShowAd);
            Destroy(this);
            enabled = false;
            Destroy(videoIcon);
            myButton.interactable = true;
            return;
        }

        if (myButton)
        {
            myButton.onClick.AddListener(ShowAd);
        }
        

    }

    // Update is called once per frame
    void Update()
    {
        if (myButton)
        {
            myButton.interactable = Advertisement.IsReady(placementId);
            if (myButton.interactable)
            {
                videoIcon.GetComponent<Image>().sprite = videoIconSprite;
            }
            else
            {
                videoIcon.GetComponent<Image>().sprite = lockIcon;
            }
        }
    }

    void ShowAd()
    {
        Time.timeScale = 0;
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

#if UNITY_EDITOR
		HandleShowResult (ShowResult.Finished);
#else
        Advertisement.Show(placementId,options);

#endif


    }

    void HandleShowResult(ShowResult result)
    {

        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
                Time.timeScale = 1f;
                PlayerPrefs.SetInt(gameObject.name, 1);
                myButton.onClick.RemoveListener(ShowAd);
                Destroy(this);
                Destroy(videoIcon);
                myButton.interactable = true;
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");
                break;
            case ShowResult.Failed:
                Debug.LogError("---------------------------------Video failed to show-------------------------------------");
                break;
            default:
                Time.timeScale = 1f;
                break;
        }
        Time.timeScale = 1f;
    }
}
