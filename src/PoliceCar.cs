/*
 * Chases the player car. Each frame it adjusts speed depending on whether it is ahead of or behind
 * the player. While behind, it casts rays forward from each lane point every 0.2 s into hit.
 * ChooseRoad reads hit to pick the lane with the longest free distance. Move drives forward, spins
 * the wheels and lights, and shifts sideways toward that lane or toward the player's x, leaning
 * the body by steer.
 */
using System.Collections;
using UnityEngine;

public class PoliceCar : MonoBehaviour
{
	public Transform road;

	public Transform body;

	public Transform Wheel1;

	public Transform Wheel2;

	public Transform BlueLight;

	public Transform RedLight;

	public Transform[] roadWays;

	public float speed;

	public float angle;

	public float angleSpeed;

	public float gotoRoad;

	public int roadId;

	private RaycastHit[] hit = new RaycastHit[4];

	private bool b;

	private bool change;

	private float rayTimer;

	/// <summary>
	/// Gap used to decide whether the car is ahead. Switching between 10 and 0 makes the car wait
	/// 10 units before counting as ahead, then stay ahead until it falls back to the player's z.
	/// For example, with the player at z 100, the car must pass 110 first and then stays ahead
	/// until it drops to 100.
	/// </summary>
	private float lead = 10f;

	private Quaternion target;

	public LineCarControl player;

	private float steer;

	/// <summary>
	/// On two-way maps, lane search starts at index 2, so only lanes 2 and 3 are chosen.
	/// </summary>
	private int firstRoad;

	private LayerMask lm = 1 << 2 | 1 << 10 | 1 << 13;

	public AudioSource audio;

	private float dis;

	private void Start()
	{
		if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		{
			this.firstRoad = 2;
		}
		else
		{
			this.firstRoad = 0;
		}
		this.audio.Play();
	}

	private void Update()
	{
		if (base.transform.position.z > this.player.transform.position.z + this.lead)
		{
			// When ahead, speed eases toward a value derived from the line car's CurrentSpeed.
			this.speed = Mathf.Lerp(this.speed, GameMgr.Instance.lineCarControl.CurrentSpeed * 0.277f - 2f, Time.deltaTime);
			this.lead = 0f;
		}
		else
		{
			this.lead = 10f;
			this.speed += Time.deltaTime * 5f;
			Vector3 position = base.transform.position;
			// Keeps road at its own x but places it 2 units behind this car on z.
			position.x = this.road.transform.position.x;
			position.z = base.transform.position.z - 2f;
			this.road.position = position;
			this.rayTimer += Time.deltaTime;
			if (this.rayTimer > 0.2f)
			{
				this.rayTimer = 0f;
				this.RayHit();
			}
		}
		this.ChooseRoad();
		this.Move();
	}

	private int ChooseRoad()
	{
		// Picks the lane whose ray ran farthest, and a tie keeps the lower index. For example,
		// distances 30 and 1000 at indices 2 and 3 pick index 3. Before any raycast, every
		// distance is 0, so firstRoad is chosen.
		float farthest = this.hit[this.firstRoad].distance;
		int best = this.firstRoad;
		for (int i = this.firstRoad; i < this.hit.Length; i++)
		{
			if (this.hit[i].distance > farthest)
			{
				farthest = this.hit[i].distance;
				best = i;
			}
		}
		this.gotoRoad = this.roadWays[best].position.x;
		this.dis = this.hit[best].distance;
		this.roadId = best;
		return best;
	}

	private void Move()
	{
		base.transform.Translate(Vector3.forward * this.speed * Time.deltaTime);
		this.Wheel1.transform.Rotate(Vector3.right, this.speed);
		this.Wheel2.transform.Rotate(Vector3.right, this.speed);
		this.BlueLight.transform.Rotate(Vector3.up, 10f);
		this.RedLight.transform.Rotate(Vector3.up, 10f);
		// Within 20 units ahead of the player, the car slides 5 units/s to the chosen lane.
		// Farther ahead, it drifts toward the player's x at speed × 0.1.
		if (base.transform.position.z < this.player.transform.position.z + 20f)
		{
			if (base.transform.position.x - this.gotoRoad >= 0.2f)
			{
				base.transform.Translate(-base.transform.right * Time.deltaTime * 5f);
				this.steer = -1f;
			}
			else if (base.transform.position.x - this.gotoRoad <= -0.2f)
			{
				base.transform.Translate(base.transform.right * Time.deltaTime * 5f);
				this.steer = 1f;
			}
			else
			{
				this.steer = 0f;
			}
		}
		else if (base.transform.position.x - this.player.transform.position.x >= 0.2f)
		{
			base.transform.Translate(-base.transform.right * Time.deltaTime * this.speed * 0.1f);
			this.steer = Mathf.Lerp(this.steer, -1f, Time.deltaTime * 2f);
		}
		else if (base.transform.position.x - this.player.transform.position.x <= -0.2f)
		{
			base.transform.Translate(base.transform.right * Time.deltaTime * this.speed * 0.1f);
			this.steer = Mathf.Lerp(this.steer, 1f, Time.deltaTime * 2f);
		}
		else
		{
			this.steer = Mathf.Lerp(this.steer, 0f, Time.deltaTime * 2f);
		}
		// steer runs from -1 to 1 and is scaled by angle into the body's target yaw, which is then
		// approached at angleSpeed.
		this.target = Quaternion.Euler(0f, this.steer * this.angle, 0f);
		this.body.rotation = Quaternion.Lerp(this.body.rotation, this.target, Time.deltaTime * this.angleSpeed);
	}

	private void RayHit()
	{
		for (int i = 0; i < this.roadWays.Length; i++)
		{
			if (Physics.Raycast(this.roadWays[i].position, Vector3.forward, out this.hit[i], 1000f, this.lm))
			{
				Debug.DrawRay(this.roadWays[i].position, Vector3.forward * this.hit[i].distance, Color.red);
			}
			else
			{
				// A miss counts as a fully clear lane of 1000.
				this.hit[i].distance = 1000f;
			}
		}
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "AI")
		{
		}
	}

	/// <summary>
	/// Blinks the object off and on at 0.2 s steps, then hands it to PoolW.
	/// </summary>
	private IEnumerator HideCar(GameObject go)
	{
		go.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		go.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		go.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		go.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		PoolW.Instance.HideAICar(go);
	}
}
