/*
 * Drives one AudioSource from UI controls: a play/pause button whose sprite flips between two
 * icons, sliders for pitch and low-pass cutoff, restart and mute. Start finds the child controls
 * by name and sets the slider ranges, so it must run before any UI callback. isPlaying records
 * playback started by the button, and Update uses it to detect the clip ending, then shows an ad
 * and starts the clip again. Ads on the "video" placement are also requested on the first play and
 * on restart.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AudioController : MonoBehaviour
{
    public Sprite play;
    public Sprite pause;
    public float minPitch;
    public float maxPitch;
    public float minLowPass;
    public float maxLowPass;
    Slider pitchSlider;
    Slider passSlider;
    Image image;
    AudioSource audio;
    bool isFirstPlay;
    bool isPlaying;
    void Start()
    {
        isFirstPlay = true;
        pitchSlider = transform.Find("PitchSlider").GetComponent<Slider>();
        passSlider = transform.Find("LowPassSlider").GetComponent<Slider>();
        image = transform.Find("PlayButton").GetComponent<Image>();
        audio = GetComponent<AudioSource>();
        image.sprite = play;
        pitchSlider.minValue = minPitch;
        pitchSlider.maxValue = maxPitch;
        // A pitch of 1 is normal speed, and the slider clamps it into minPitch..maxPitch.
        pitchSlider.value = 1;
        passSlider.minValue = minLowPass;
        passSlider.maxValue = maxLowPass;
        // The cutoff starts at 11000 Hz, also clamped to the slider's range.
        passSlider.value = 11000;
    }

    private void Update()
    {
        // isPlaying is cleared on pause, so this only catches a clip that ended on its own.
        if (isPlaying && !audio.isPlaying)
        {
            isPlaying = false;
            ShowAdd();
            // The source has stopped, so Play takes its start branch and loops the clip.
            Play();
        }
    }

    public void Play()
    {
        // A stopped or paused source starts or resumes here, and a playing one pauses.
        if (!audio.isPlaying)
        {
            if (isFirstPlay)
            {
                isFirstPlay = false;
                ShowAdd();
            }
            audio.Play();
            image.sprite = pause;
            isPlaying = true;
        }
        else
        {
            audio.Pause();
            image.sprite = play;
            isPlaying = false;
        }
    }

    public void ManagePitch()
    {
        audio.pitch = pitchSlider.value;
    }

    public void Restart()
    {
        ShowAdd();
        // Only rewinds, leaving the play state and button sprite unchanged.
        audio.time = 0;
    }

    public void Mute()
    {
        if (audio.mute)
        {
            audio.mute = false;
        }
        else
        {
            audio.mute = true;
        }
    }

    public void ManageLowPass()
    {
        GetComponent<AudioLowPassFilter>().cutoffFrequency = passSlider.value;
    }

    public void ShowAdd()
    {
        // With no ad ready nothing is shown, and the caller carries on at once.
        if (Advertisement.IsReady("video"))
        {
            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };
            Advertisement.Show("video", options);
        }
        else
        {
            print("Add not ready");
        }
    }

    /// <summary>
    /// Only logs the outcome, and playback does not wait for it.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
