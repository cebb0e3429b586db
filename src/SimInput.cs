/*
 * Lets code set axis and button values that override Unity's Input. The dictionaries are static,
 * so all callers share them.
 */
using UnityEngine;
using System.Collections.Generic;

public class SimInput {

	static Dictionary<string,float> axes = new Dictionary<string,float>();
	static Dictionary<string,bool> buttons = new Dictionary<string,bool>();

	public static float GetAxis(string name) {
		if (axes.ContainsKey(name)) {
			float ret = axes[name];
			// A stored zero is treated as unset, so the real axis is read instead.
			if (ret != 0) return ret;
		}
		return Input.GetAxis(name);
	}

	public static void SetAxis(string name, float value) {
		axes[name] = value;
	}

	public static bool GetButton(string name) {
		// Once a button has been set, its stored value replaces the real button, even when that
		// value is false.
		if (buttons.ContainsKey(name)) {
			return buttons[name];
		}
		return Input.GetButton(name);
	}

	public static void SetButton(string name, bool down) {
		buttons[name] = down;
	}
}
