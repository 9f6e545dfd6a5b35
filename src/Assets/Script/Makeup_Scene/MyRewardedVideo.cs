/*
 * Handles the rewarded-video button on the level screen. A finished ad records LavelAddChek in
 * PlayerPrefs and unlocks level 4 by hiding VideoB and Lock4 and enabling LevelBtn4. Start removes
 * the button when a PlayerPrefs flag keyed by the object's own name is 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MyRewardedVideo : MonoBehaviour
{
    void Start()
    {
        if (PlayerPrefs.GetInt(gameObject.name) == 1)
        {
            Destroy(gameObject);
        }
    }
    
    /// <summary>
    /// When no ad is ready, this only logs, so the button gives no visible response.
    /// </summary>
    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Debug.Log("ffff");
            var options = new ShowOptions { resultCallback = HandleShowResult};
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            Debug.Log("ffff2");
        }
    }
    /// <summary>
    /// Skipped and failed ads only log; nothing is unlocked or saved.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                PlayerPrefs.SetInt("LavelAddChek", 1);
                PlayerPrefs.Save();
                GameObject.Find("VideoB").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("LevelBtn4").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("Lock4").GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("LevelBtn4").AddComponent<ButtonEffect>();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    /// <summary>
    /// Re-enables the tk2dButton and BoxCollider on LevelBtn1 to LevelBtn4.
    /// </summary>
    void OkBtn()
    {
        for (int i = 1; i < 5; i++)
        {
            GameObject.Find("LevelBtn" + i).GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("LevelBtn" + i).GetComponent<BoxCollider>().enabled=true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
