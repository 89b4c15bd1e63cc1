/*
 * Tests for the traffic and police behaviour, run through the Play helper. Every test loads a
 * scene and advances it once before reading the traffic. It then sets car fields or moves cars,
 * advances again, and checks lanes, speeds, facing, lights and the police car's lane choice. Cars
 * are matched to their earlier values by array index, so each test relies on Play.Traffic keeping
 * the same cars in the same order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrafficTests
{
    [Fact]
    public void CarsAppearAheadInTheirLanesAndDrive()
    {
        Play.Scene(0);
        Play.Run(1);
        CarAI[] cars = Play.Traffic();
        // Starting z is saved per car so the check after driving compares each car with its own
        // start.
        float[] start = cars.Select(car => car.transform.position.z).ToArray();
        Assert.Equal(MapManager.Instance.currentMap.aiNum, cars.Length);
        foreach (CarAI car in cars)
        {
            // A car's x must equal the roadWay entry indexed by its way value.
            Assert.Equal(RoadSetting.Instance.roadWay[(int)car.way], car.transform.position.x);
            // Spawn speed lies in the closed range from aiSpeed to aiSpeed plus 10.
            Assert.InRange(car.speed, GameMgr.Instance.aiSpeed, GameMgr.Instance.aiSpeed + 10f);
            Assert.True(car.transform.position.z > 50f);
        }
        Play.Run(30);
        Assert.All(cars, (car, i) => Assert.True(car.transform.position.z > start[i] + 5f));
    }

    [Fact]
    public void OnATwoWayRoadOncomingCarsFaceBackAndChangeLanesWithinTheirHalf()
    {
        Play.Scene(1);
        Play.Run(1);
        CarAI[] cars = Play.Traffic();
        // Ways up to Way.Two count as oncoming and are expected to face negative z.
        bool[] oncoming = cars.Select(car => car.way <= Way.Two).ToArray();
        for (int i = 0; i < cars.Length; i++)
        {
            Assert.Equal(oncoming[i], cars[i].transform.forward.z < 0f);
            cars[i].type = AIType.Chanage;
            // Cars are moved far ahead, 50 apart, so each has its own baseline: car 2 starts at z
            // 1100.
            cars[i].transform.position = new Vector3(cars[i].transform.position.x, 0f, 1000f + 50f * i);
        }
        Play.Run(330);
        for (int i = 0; i < cars.Length; i++)
        {
            Assert.Equal(oncoming[i], cars[i].way <= Way.Two);
            // temp must settle on the x of the car's final lane.
            Assert.Equal(RoadSetting.Instance.roadWay[(int)cars[i].way], cars[i].temp);
            Assert.Equal(oncoming[i], cars[i].transform.position.z < 1000f + 50f * i);
        }
    }

    [Fact]
    public void CarsKeepTheirDistanceArePushedByThePlayerHiddenBehindAndBlink()
    {
        Play.Scene(0);
        Play.Run(1);
        CarAI[] cars = Play.Traffic();
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i].type = AIType.Vertical;
            cars[i].speed = 20f;
            cars[i].transform.position = new Vector3(RoadSetting.Instance.roadWay[0], 0f, 2000f + 100f * i);
        }
        // Cars 0 and 1 share lane 3 only 6 apart, so the rear one should slow and the front one
        // speed up.
        cars[0].transform.position = new Vector3(RoadSetting.Instance.roadWay[3], 0f, 500f);
        cars[1].transform.position = new Vector3(RoadSetting.Instance.roadWay[3], 0f, 506f);
        cars[2].transform.position = GameMgr.Instance.lineCarControl.transform.position + new Vector3(0f, 0f, 3f);
        // A car 100 behind the origin should be moved ahead past z 50.
        cars[3].transform.position = new Vector3(RoadSetting.Instance.roadWay[0], 0f, -100f);
        Play.Run(10);
        Assert.True(cars[0].speed < 20f);
        Assert.True(cars[1].speed > 20f);
        Assert.Equal(15f, cars[2].GetComponent<Rigidbody>().velocity.z);
        Assert.True(cars[3].transform.position.z > 50f);

        cars[4].YellowLight();
        Assert.True(cars[4].lightYellow.activeSelf);
        // After this run the yellow light set by YellowLight must be off again.
        Play.Run(20);
        Assert.False(cars[4].lightYellow.activeSelf);
    }

    [Fact]
    public void PoliceCatchesUpWithThePlayerAndTrafficKeepsItsLane()
    {
        Play.Scene(0, true);
        Transform player = GameMgr.Instance.lineCarControl.transform;
        Transform police = GameMgr.Instance.policeCar.transform;
        GameMgr.Instance.lineCarControl.CurrentSpeed = 80f;
        Play.Run(1);
        Assert.All(Play.Traffic(), car => Assert.Equal(AIType.Vertical, car.type));
        // At most 600 runs, so the test still ends if the police never catches the player.
        for (int i = 0; i < 600 && police.position.z < player.position.z; i++)
        {
            Play.Run(1);
        }
        Assert.True(police.position.z >= player.position.z);
    }

    [Fact]
    public void PoliceSteersIntoTheClearestOfItsOwnLanesOnATwoWayRoad()
    {
        Play.Scene(1, true);
        // Test one checks that the car count equals aiNum, so setting it here gives the three cars
        // indexed below.
        MapManager.Instance.currentMap.aiNum = 3;
        Play.Run(1);
        CarAI[] cars = Play.Traffic();
        // Cars are stopped at z 150 in lane One, 20 in lane Three and 80 in lane Foure, so Foure
        // has the most room ahead.
        float[] ahead = { 150f, 20f, 80f };
        Way[] lanes = { Way.One, Way.Three, Way.Foure };
        for (int i = 0; i < 3; i++)
        {
            cars[i].speed = 0f;
            cars[i].transform.position = new Vector3(RoadSetting.Instance.roadWay[(int)lanes[i]], 0f, ahead[i]);
        }
        PoliceCar police = GameMgr.Instance.policeCar;
        Play.Run(10);
        Assert.Equal((int)Way.Foure, police.roadId);
        Play.Run(20);
        Assert.True(police.transform.position.x > RoadSetting.Instance.roadWay[2]);
        // The body must be turned toward positive x while the police moves over.
        Assert.True((police.body.rotation * Vector3.forward).x > 0f);
        // A lane with no car ahead is the clearest of all.
        cars[1].transform.position = new Vector3(RoadSetting.Instance.roadWay[0], 0f, 20f);
        Play.Run(10);
        Assert.Equal((int)Way.Three, police.roadId);
    }
}
