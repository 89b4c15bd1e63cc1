/*
 * Holds the lane x positions in roadWay, reached through Instance.
 */
using UnityEngine;

public class RoadSetting : MonoBehaviour
{
    public static RoadSetting Instance;

    public float[] roadWay;

    void Awake()
    {
        Instance = this;
    }
}
