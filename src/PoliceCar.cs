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

	private float t;

	private float d = 10f;

	private Quaternion target;

	public LineCarControl player;

	private float steer;

	private int ro;

	private LayerMask lm = 1 << 2 | 1 << 10 | 1 << 13;

	public AudioSource audio;

	private float dis;

	private void Start()
	{
		if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		{
			this.ro = 2;
		}
		else
		{
			this.ro = 0;
		}
		this.audio.Play();
	}

	private void Update()
	{
		if (base.transform.position.z > this.player.transform.position.z + this.d)
		{
			this.speed = Mathf.Lerp(this.speed, GameMgr.Instance.lineCarControl.CurrentSpeed * 0.277f - 2f, Time.deltaTime);
			this.d = 0f;
		}
		else
		{
			this.d = 10f;
			this.speed += Time.deltaTime * 5f;
			Vector3 position = base.transform.position;
			position.x = this.road.transform.position.x;
			position.z = base.transform.position.z - 2f;
			this.road.position = position;
			this.t += Time.deltaTime;
			if (this.t > 0.2f)
			{
				this.t = 0f;
				this.RayHit();
			}
		}
		this.Calu();
		this.Move();
	}

	private int Calu()
	{
		float num = this.hit[this.ro].distance;
		int num2 = this.ro;
		for (int i = this.ro; i < this.hit.Length; i++)
		{
			if (this.hit[i].distance > num)
			{
				num = this.hit[i].distance;
				num2 = i;
			}
		}
		this.gotoRoad = this.roadWays[num2].position.x;
		this.dis = this.hit[num2].distance;
		this.roadId = num2;
		return num2;
	}

	private void Move()
	{
		base.transform.Translate(Vector3.forward * this.speed * Time.deltaTime);
		this.Wheel1.transform.Rotate(Vector3.right, this.speed);
		this.Wheel2.transform.Rotate(Vector3.right, this.speed);
		this.BlueLight.transform.Rotate(Vector3.up, 10f);
		this.RedLight.transform.Rotate(Vector3.up, 10f);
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
		yield break;
	}
}
