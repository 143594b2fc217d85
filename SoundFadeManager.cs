/*
 * Ramps the attached AudioSource's volume up to 1 or down to 0 in a coroutine, started from Start
 * only when the "Music" preference is 1; FadeIn wins if both flags are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundFadeManager : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Start under that preference, so the public fade methods depend on it.
    /// </summary>
    private AudioSource audioSource;
    public bool FadeIn = false;
    public bool FadeOut = false;
    public float FadeInSpeed;
    public float FadeOutSpeed;
    public float FadeInDelay;
    public float FadeOutDelay;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            audioSource = GetComponent<AudioSource>();

            if (FadeIn == true)
            {
                SoundFadeIn();
            }
            else if (FadeOut == true)
            {
                SoundFadeOut();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SoundFadeIn()
    {
        StartCoroutine(FadingIn());
    }

    public void SoundFadeOut()
    {
        StartCoroutine(FadingOut());
    }

    IEnumerator FadingIn()
    {
        while (audioSource.volume < 1)
        {
            // Each step adds speed times the current frame's deltaTime, then waits FadeInDelay;
            // for example 0.5 × 0.02 adds 0.01 per step.
            audioSource.volume += FadeInSpeed * Time.deltaTime;

            yield return new WaitForSeconds(FadeInDelay);
        }

    }

    IEnumerator FadingOut()
    {
        while (audioSource.volume > 0)
        {
            // With FadeOutSpeed at zero the volume never falls and this loop keeps running.
            audioSource.volume -= FadeOutSpeed * Time.deltaTime;

            yield return new WaitForSeconds(FadeOutDelay);

        }

    }
}
