/*
 * Keeps the four settings in PreviewLabs.PlayerPrefs and shows or hides the mirrors object. Each
 * getter reads the stored value on every access, and each setter calls Flush right after writing.
 * Keys never saved give the defaults: sound on, mirrors on, camera 0, control 0.
 */
using UnityEngine;

public class SetManager : MonoBehaviour
{
    public static SetManager Instance;

    public GameObject mirrors;

    public bool SoundMute
    {
        get
        {
            return PreviewLabs.PlayerPrefs.GetBool("Mute", false);
        }
        set
        {
            PreviewLabs.PlayerPrefs.SetBool("Mute", value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public bool UseMirrors
    {
        get
        {
            // Mirrors default to shown when the key was never saved.
            return PreviewLabs.PlayerPrefs.GetBool("Mirrors", true);
        }
        set
        {
            PreviewLabs.PlayerPrefs.SetBool("Mirrors", value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public int CameraType
    {
        get
        {
            return PreviewLabs.PlayerPrefs.GetInt("Camera", 0);
        }
        set
        {
            PreviewLabs.PlayerPrefs.SetInt("Camera", value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public int ControlType
    {
        get
        {
            return PreviewLabs.PlayerPrefs.GetInt("Control", 0);
        }
        set
        {
            PreviewLabs.PlayerPrefs.SetInt("Control", value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    void Awake()
    {
        Instance = this;
    }

    public void SetUseMirrors(bool use)
    {
        // Only shows or hides the object; the saved choice is separate and is changed through
        // UseMirrors.
        mirrors.SetActive(use);
    }
}
