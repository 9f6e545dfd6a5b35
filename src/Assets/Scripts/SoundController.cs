/*
 * Plays or stops the AudioSource on a scene object found by name, through one instance made on
 * first use.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

    private static SoundController inst = null;
    private SoundController()
    {

    }

    public static SoundController Inst
    {
        get
        {
            // The first read of Inst creates a GameObject named SoundController carrying this
            // component; later reads reuse it.
            if (inst == null)
            {
                inst = new GameObject("SoundController").AddComponent<SoundController>();
            }
            return inst;
        }
    }

    public void SoundPlaying(string SName)
    {
        // The isPlaying check stops a repeated call from restarting a sound that is already
        // playing.
        if (!GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find(SName).GetComponent<AudioSource>().Play();
        }
    }
    
    public void SoundStop(string SName)
    {
        if (GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find(SName).GetComponent<AudioSource>().Stop();

        }
    }
}
