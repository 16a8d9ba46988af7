/*
 * Fills the resolution dropdown from the screen's modes and applies the chosen settings: volumes
 * go to the mixer, and fullscreen and resolution go to Screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using TMPro;
using System.Linq;

public class SettingsMenu : MonoBehaviour
{
    [SerializeField] private AudioMixer audioMixer;
    [SerializeField] private TMP_Dropdown resolutionDropdown;
    Resolution[] resolutions;

    public void Start()
    {
        // Only width and height are copied, so Distinct merges modes that differ only by refresh
        // rate; for example, 1920x1080 at 60 and 144 Hz become one entry.
        resolutions = Screen.resolutions
            .Select(resolution => new Resolution
            {
                width = resolution.width,
                height = resolution.height
            })
            .Distinct()
            .ToArray();

        resolutionDropdown.ClearOptions(); // To remember where we are when we go back in settings
        List<string> options = new List<string>();
        int currentResolutionIndex = 0;
        // Dropdown positions match array positions, which SetResolution relies on. If no entry
        // matches the current screen size, the selection stays at 0.
        for (int i = 0; i < resolutions.Length; i++)
        {
            string option = resolutions[i].width + "x" + resolutions[i].height; // Displays possible resolution options for the game
            options.Add(option);
            if (resolutions[i].width == Screen.width && resolutions[i].height == Screen.height)
            {
                currentResolutionIndex = i;
            }
        }
        resolutionDropdown.AddOptions(options);
        resolutionDropdown.value = currentResolutionIndex;
        resolutionDropdown.RefreshShownValue();
    }
    public void SetMusicVolume(float volume)
    {
        audioMixer.SetFloat("music", volume);
    }
    public void SetSoundVolume(float volume)
    {
        audioMixer.SetFloat("sound", volume);
    }
    public void SetFullScreen(bool isFullScreen)
    {
        Screen.fullScreen = isFullScreen;
    }

    public void SetResolution(int resolutionIndex)
    {
        // Start must have run first so the array exists, and the index must be a position in the
        // dropdown built from it.
        Resolution resolution = resolutions[resolutionIndex];
        // The current fullscreen setting is kept while the size changes.
        Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreen);
    }
}
