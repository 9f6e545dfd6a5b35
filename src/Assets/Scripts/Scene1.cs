/*
 * Runs the customer arrival. Each visit advances the customer number, the matching Girl walks in
 * through Door1 while the camera follows, and only then are the three hairstyle buttons enabled.
 * The walk is a chain of tweens, each naming the next step: Start, DorOpen, DoorClose, NextM,
 * AnimStop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene1 : MonoBehaviour
{    
    iTweens ITween = new iTweens();
    public int Rand;
    void Start()
    {
        // Cycles 1, 2, 3 and back: 3 wraps to 1 and any other value is incremented, so 2 becomes
        // 3.
        if (GameManager.Instance.customer == 3)
        {
            GameManager.Instance.customer = 1;
        }
        else
        {
            GameManager.Instance.customer++;
        }

        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("hairstyle" + i).GetComponent<Button>().interactable = false;
        }
        GameObject.Find("Foot").GetComponent<AudioSource>().Play();
        ITween.Moves("Girl" + GameManager.Instance.customer, -7.3f, 0.34f, 1f, 0.5f, iTween.EaseType.linear, "DorOpen", this.gameObject);

    }

    void DorOpen()
    {
        ITween.Moves("Girl" + GameManager.Instance.customer, -6.27f, 0.32f, 1f, 0f, iTween.EaseType.linear, "DoorClose", this.gameObject);
        ITween.Scales("Door1", -0.56f, 1f, 1f, 0f, iTween.EaseType.linear, string.Empty, this.gameObject);
    }

    void DoorClose()
    {
        ITween.Moves("Girl" + GameManager.Instance.customer, -4.67f, -0.72f, 1f, 0.2f, iTween.EaseType.linear, "NextM", this.gameObject);
        // The door scales back from -0.56 to 1 over 4 s with an elastic ease, while the girl moves
        // on after 0.2 s.
        ITween.Scales("Door1", 1f, 1f, 4f, 1f, iTween.EaseType.easeOutElastic, string.Empty, this.gameObject);
    }

    void NextM()
    {
        ITween.Moves("Girl" + GameManager.Instance.customer, 1.46f, -0.72f, 4f, 0f, iTween.EaseType.linear, "AnimStop", this.gameObject);
        ITween.Moves("tk2dCamera", 3.73f, 0f, 4f, 0f, iTween.EaseType.linear, string.Empty, this.gameObject);
    }

    void AnimStop()
    {
        GameObject.Find("Foot").GetComponent<AudioSource>().Stop();
        // Disabling and rebinding the Animator stops the walk cycle and resets her pose.
        GameObject.Find("Girl" + GameManager.Instance.customer).GetComponent<Animator>().enabled = false;
        GameObject.Find("Girl" + GameManager.Instance.customer).GetComponent<Animator>().Rebind();
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("hairstyle" + i).GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Shows an interstitial and locks the buttons against a second pick. It then stores the style
    /// in GameManager and loads scene 2 through LoadingScene.
    /// </summary>
    public void HairSelect(int num)
    {
        TsAdsManager.ShowAdmobInterstitial();
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("hairstyle" + i).GetComponent<Button>().interactable = false;
        }
        print(num);
        GameManager.Instance.HairStyle = num;
        LoadingScene.LoadScene(2);
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.Portrait;
    }
}
