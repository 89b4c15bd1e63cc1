/*
 * Sets addTime and tints the info background green while any collider is inside this trigger, and
 * undoes both on exit.
 */
using UnityEngine;

public class AddTime : MonoBehaviour
{
	private void OnTriggerEnter(Collider col)
	{
		GameMgr.Instance.addTime = true;
		GameInfoViewPresenter.Instance.SetImgColorBgColor(Color.green);
	}

	private void OnTriggerExit(Collider col)
	{
		GameMgr.Instance.addTime = false;
		GameInfoViewPresenter.Instance.SetImgColorBgColor(Color.white);
	}

	private void Update()
	{
		// Turns itself off once it is more than 50 units behind the line car on z.
		if (base.transform.position.z - GameMgr.Instance.lineCarControl.transform.position.z < -50f)
		{
			base.gameObject.SetActive(false);
		}
	}
}
