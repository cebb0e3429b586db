/*
 * Shows this object for two seconds at a time. Start hides it, ShowGo activates it and sets the
 * countdown, and Update, which runs only while the object is active, hides it when the countdown
 * reaches zero.
 */
using UnityEngine;

public class BattleGo : MonoBehaviour {

	private float coolDownTime;					// 冷卻時間
	private float coolDownTimeTemp;				// 冷卻時間

	void Start () {
		gameObject.SetActive (false);
	}
	
	public void ShowGo() {

		// A second call while the object is showing does not restart the countdown.
		if (gameObject.activeSelf)
						return;

		gameObject.SetActive (true);

		coolDownTime = 2;
		coolDownTimeTemp = coolDownTime;

	}

	void Update () {

		if (coolDownTimeTemp > 0) {
			coolDownTimeTemp -= Time.deltaTime;
						} else {
			gameObject.SetActive (false);
				}
	}
}
