/*
 * Moves the player forward by CurrentSpeed each frame; Revs gives that speed as a share of
 * topSpeed, capped at 1.
 */
using UnityEngine;

public class LineCarControl : MonoBehaviour
{
    // km/h, set by the player's pedal.
    public float CurrentSpeed;

    public float topSpeed = 200f;

    public bool wheelControl;

    public float Revs
    {
        get
        {
            return Mathf.Min(CurrentSpeed / topSpeed, 1f);
        }
    }

    public static float ULerp(float from, float to, float value)
    {
        return (1f - value) * from + value * to;
    }

    void Update()
    {
        // The factor 0.277 turns km/h into m/s (about 1/3.6): at 90 km/h and 1/30 s a frame, the
        // car moves about 0.83.
        transform.Translate(Vector3.forward * CurrentSpeed * 0.277f * Time.deltaTime);
    }
}
