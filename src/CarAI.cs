/*
 * Drives one traffic car, moved forward by an owner that calls AIUpdate each frame, since there is
 * no Update here. BeforeGetObject re-rolls speed, lane-change timing and movement type before the
 * car is reused. Vertical cars drive straight, while Chanage cars also move to a random lane on a
 * timer. Every 0.2 s, short raycasts set minSpeed or addSpeed, and AIUpdate turns those flags into
 * braking or speeding up.
 */
using System;
using System.Collections;
using UnityEngine;

public class CarAI : AI
{
	public AIType type;

	public Way way;

	/// <summary>
	/// Lane x positions, indexed 0 to 3 in the same order as Way.One to Way.Foure.
	/// </summary>
	private float[] roadWay;

	public float speed;

	private float timer;

	/// <summary>
	/// Seconds between lane changes. It is parked at 10000 while a change is under way so the timer
	/// cannot start another one.
	/// </summary>
	private float restimer;

	private bool change;

	private Rigidbody rig;

	public Way newWay;

	private GameObject lightRed;

	public GameObject lightYellow;

	private Vector3 dir;

	/// <summary>
	/// Target x of the lane being moved into, taken from roadWay.
	/// </summary>
	public float temp;

	public bool addSpeed;

	public bool minSpeed;

	private float rayTimer;

	private LayerMask lm = 1 << 2 | 1 << 10 | 1 << 13;

	/// <summary>
	/// False makes the rigidbody kinematic and disables this component, freezing the car; true
	/// restores both.
	/// </summary>
	public bool State
	{
		set
		{
			this.rig.isKinematic = !value;
			base.enabled = value;
		}
	}

	private void Awake()
	{
		this.roadWay = RoadSetting.Instance.roadWay;
		this.rig = base.GetComponent<Rigidbody>();
	}

	private void Start()
	{
		// On two-way maps, cars in lanes One and Two are turned 180 degrees to face the other way.
		if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		{
			if (this.way == Way.One || this.way == Way.Two)
			{
				base.transform.eulerAngles = new Vector3(0f, 180f, 0f);
			}
			else
			{
				base.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			}
		}
	}

	public void AIUpdate()
	{
		if (this.type == AIType.Vertical)
		{
			this.MoveVertical();
		}
		else if (this.type == AIType.Chanage)
		{
			this.MoveChanage();
		}
		this.rayTimer += Time.deltaTime;
		if (this.rayTimer > 0.2f)
		{
			this.rayTimer = 0f;
			this.RayHit();
		}
		// Speed changes by 10 units/s while a flag is set. If both flags are set in the same
		// frame, the changes cancel out.
		if (this.addSpeed)
		{
			this.speed += Time.deltaTime * 10f;
		}
		if (this.minSpeed)
		{
			this.speed -= Time.deltaTime * 10f;
		}
	}

	public void BeforeGetObject()
	{
		// Speed is drawn from [aiSpeed, aiSpeed + 10). The integer Range(6, 10) gives a first lane
		// change after 6 to 9 seconds.
		this.speed = UnityEngine.Random.Range(GameMgr.Instance.aiSpeed, GameMgr.Instance.aiSpeed + 10f);
		this.restimer = UnityEngine.Random.Range(6, 10);
		this.timer = 0f;
		int num = UnityEngine.Random.Range(0, 2);
		if (num != 0)
		{
			if (num == 1)
			{
				this.type = AIType.Chanage;
			}
		}
		else
		{
			this.type = AIType.Vertical;
		}
		// While police are active, cars never change lanes.
		if (GameMgr.Instance.police)
		{
			this.type = AIType.Vertical;
		}
		// Start runs only once per object, so reused cars get their facing set again here.
		if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		{
			if (this.way == Way.One || this.way == Way.Two)
			{
				base.transform.eulerAngles = new Vector3(0f, 180f, 0f);
			}
			else
			{
				base.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			}
		}
	}

	private void MoveVertical()
	{
		base.transform.Translate(Vector3.forward * this.speed * Time.deltaTime);
	}

	private void MoveChanage()
	{
		this.timer += Time.deltaTime;
		if (this.timer >= this.restimer)
		{
			this.change = true;
			this.restimer = 10000f;
			this.RandomWay();
		}
		base.transform.Translate(Vector3.forward * this.speed * Time.deltaTime);
		if (this.change)
		{
			// Slides 0.25 units/s toward temp until x is within 0.2 of it. For example, x 2.0 and
			// temp 1.5 give a gap of 0.5, so the car keeps sliding. Once it is in range, the next
			// change is scheduled 3 or 4 seconds later.
			if (base.transform.position.x - this.temp >= 0.2f)
			{
				base.transform.Translate(-base.transform.right * Time.deltaTime * 0.25f);
			}
			else if (base.transform.position.x - this.temp < -0.2f)
			{
				base.transform.Translate(base.transform.right * Time.deltaTime * 0.25f);
			}
			else
			{
				this.change = false;
				this.timer = 0f;
				this.restimer = UnityEngine.Random.Range(3, 5);
			}
		}
	}

	/// <summary>
	/// On two-way maps, the car keeps to its own side (One/Two or Three/Foure) and picks one of
	/// those two lanes. Otherwise it picks any of the four. For example, lane 2 becomes Way.Three
	/// with temp roadWay[2].
	/// </summary>
	private void RandomWay()
	{
		if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		{
			int num = UnityEngine.Random.Range(0, 2);
			if (this.way == Way.One || this.way == Way.Two)
			{
				if (num != 0)
				{
					if (num == 1)
					{
						this.way = Way.Two;
						this.temp = this.roadWay[1];
					}
				}
				else
				{
					this.way = Way.One;
					this.temp = this.roadWay[0];
				}
			}
			else if (this.way == Way.Three || this.way == Way.Foure)
			{
				if (num != 0)
				{
					if (num == 1)
					{
						this.way = Way.Foure;
						this.temp = this.roadWay[3];
					}
				}
				else
				{
					this.way = Way.Three;
					this.temp = this.roadWay[2];
				}
			}
		}
		else
		{
			int lane = UnityEngine.Random.Range(0, 4);
			switch (lane)
			{
			case 0:
				this.way = Way.One;
				break;
			case 1:
				this.way = Way.Two;
				break;
			case 2:
				this.way = Way.Three;
				break;
			case 3:
				this.way = Way.Foure;
				break;
			}
			this.temp = this.roadWay[lane];
		}
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Being hit by the player pushes the car 15 units/s along world forward.
			this.rig.velocity = 15f * Vector3.forward;
		}
	}

	public void YellowLight()
	{
		base.StartCoroutine(this.Yellow());
	}

	private IEnumerator Yellow()
	{
		for (int i = 0; i < 4; i++)
		{
			this.lightYellow.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			this.lightYellow.SetActive(false);
		}
	}

	/// <summary>
	/// Something within 10 units ahead sets minSpeed, and something within 10 units behind sets
	/// addSpeed. Both flags hold until the next check.
	/// </summary>
	private void RayHit()
	{
		RaycastHit raycastHit;
		if (Physics.Raycast(base.transform.position, base.transform.forward, out raycastHit, 10f, this.lm))
		{
			this.minSpeed = true;
		}
		else
		{
			this.minSpeed = false;
		}
		if (Physics.Raycast(base.transform.position, -base.transform.forward, out raycastHit, 10f, this.lm))
		{
			this.addSpeed = true;
		}
		else
		{
			this.addSpeed = false;
		}
	}
}
