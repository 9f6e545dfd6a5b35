/*
 * Plays the main menu's intro chain. Start fades in the title with ITween.FadeSlow and names
 * TitleEffect as the follow-up. TitleEffect speeds up the title animator and moves the play and
 * rate buttons in, and the rate move names RateAnim to enable the rate particles' trail. Play
 * loads build index 1 and Rate calls TsAdsManager.RateUs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    iTweens ITween = new iTweens();
    // Start is called before the first frame update
    void Start()
    {

        Screen.fullScreen = false;

        // The title starts transparent with its animator frozen; TitleEffect later sets the
        // animator speed to 2.
        GameObject.Find("Title").GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);

        GameObject.Find("Body").GetComponent<Animator>().speed = .2f;
        GameObject.Find("RateParticles").GetComponent<TrailRenderer>().enabled = false;

        GameObject.Find("PlayBtn").GetComponent<Animator>().speed = .7f;

        GameObject.Find("Title").GetComponent<Animator>().speed = 0;
        GameObject.Find("RateParticles").GetComponent<TrailRenderer>().sortingOrder = 50;
        GameObject.Find("T1").GetComponent<TrailRenderer>().sortingOrder = 50;


        ITween.FadeSlow("Title", 1f, 1f, 0.5f, iTween.EaseType.easeOutElastic, "TitleEffect", gameObject);
    }

    void TitleEffect()
    {
        GameObject.Find("Title").GetComponent<Animator>().speed = 2f;
        ITween.Moves("PlayBtn", -2.325932f, -1.741998f, 1f, 0f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);

        ITween.Moves("RateBtn", -2.246319f, -3.307707f, 1f, 0f, iTween.EaseType.easeOutElastic, "RateAnim", gameObject);
    }

    void RateAnim()
    {
        // The trail stays disabled from Start until the rate button's move finishes and names this
        // method.
        GameObject.Find("RateParticles").GetComponent<TrailRenderer>().enabled = true;
        GameObject.Find("RateParticles").GetComponent<Animator>().speed = 50f;
        GameObject.Find("RateParticles").GetComponent<Animator>().speed = 0.7f;
    }

    void Play()
    {

        SceneManager.LoadScene(1);
    }

    void Rate()
    {
        TsAdsManager.RateUs();
    }
    // Update is called once per frame
    void Update()
    {

        // Forced every frame so the menu stays in portrait.
        Screen.orientation = ScreenOrientation.Portrait;
    }
}
