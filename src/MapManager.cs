/*
 * Builds currentMap from mapId, which must be set before Awake.
 */
using UnityEngine;

public class MapManager : MonoBehaviour
{
    public static MapManager Instance;

    public static int mapId;

    public Map currentMap;

    void Awake()
    {
        Instance = this;
        currentMap = new Map(mapId);
    }
}
