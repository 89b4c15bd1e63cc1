/*
 * Runs a coroutine that pops a UI Transform in by scaling it from zero to full size over tipTime.
 */
using System.Collections;
using UnityEngine;

public class UIAnimation : MonoBehaviour
{
    public static UIAnimation Instance;

    public float tipTime = 0.3f;

    void Awake()
    {
        Instance = this;
    }

    public void TipViewAni(Transform ui)
    {
        StartCoroutine(PopIn(ui));
    }

    // The scale from zero to full over tipTime.
    IEnumerator PopIn(Transform ui)
    {
        // With tipTime 0.3 and 1/30 s frames, the scale steps through 0, 0.11, 0.22 and so on for
        // about nine frames, then snaps to exactly one.
        for (float t = 0f; t < tipTime; t += Time.deltaTime)
        {
            ui.localScale = Vector3.one * (t / tipTime);
            yield return null;
        }
        ui.localScale = Vector3.one;
    }
}
