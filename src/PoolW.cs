/*
 * Recycles a fixed set of traffic cars around the player each frame. Cars more than behind metres
 * back are hidden, hidden cars are respawned ahead until currentMap.aiNum are active, and then
 * each active, enabled car gets AIUpdate. The order of the passes matters: hiding first frees cars
 * for the respawn in the same frame, and only placed cars are driven.
 */
using UnityEngine;

public class PoolW : MonoBehaviour
{
    public static PoolW Instance;

    public CarAI[] cars;

    public float ahead = 60f;

    public float spread = 150f;

    public float behind = 30f;

    void Awake()
    {
        Instance = this;
    }

    public void HideAICar(GameObject car)
    {
        car.SetActive(false);
    }

    // Keeps currentMap.aiNum cars active ahead of the player and drives them.
    void Update()
    {
        float z = GameMgr.Instance.lineCarControl.transform.position.z;
        int active = 0;
        foreach (CarAI car in cars)
        {
            // With behind at 30, a car is hidden once it falls more than 30 behind the player's z.
            if (car.gameObject.activeSelf && car.transform.position.z < z - behind)
            {
                HideAICar(car.gameObject);
            }
            if (car.gameObject.activeSelf)
            {
                active++;
            }
        }
        foreach (CarAI car in cars)
        {
            if (active < MapManager.Instance.currentMap.aiNum && !car.gameObject.activeSelf)
            {
                // A lane from 0 to 3 chooses both the car's Way and its x from roadWay.
                int lane = Random.Range(0, 4);
                car.way = (Way)lane;
                // With the defaults, a car spawns between 60 and 210 beyond the player's z.
                car.transform.position = new Vector3(RoadSetting.Instance.roadWay[lane], 0f, z + Random.Range(ahead, ahead + spread));
                car.gameObject.SetActive(true);
                car.BeforeGetObject();
                active++;
            }
        }
        foreach (CarAI car in cars)
        {
            // Cars that are inactive or disabled are skipped.
            if (car.gameObject.activeSelf && car.enabled)
            {
                car.AIUpdate();
            }
        }
    }
}
