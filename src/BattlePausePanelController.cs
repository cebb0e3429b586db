using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks the pause panel object.
/// </summary>
public class BattlePausePanelController : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
