/*
 * Drives a SimInput axis or button from an on-screen control: OnPress maps a down or up flag to
 * Press and Release, and Update releases once the stored touch reports Ended. Touch is a struct,
 * so that check only sees the phase given to the latest SetTouch call.
 */
using UnityEngine;

public class InputAxisButton : MonoBehaviour
{
	public string axisName;
	public bool buttonMode;
	public float value = 1;
	
	private bool _isButtonDown;
	private Touch? touch;
	
	public void SetTouch(Touch touch)
	{
		this.touch = touch;
	}
	
	void Update()
	{
		// In button mode, every frame without the button held writes false again.
		if(buttonMode && !_isButtonDown)
		{
			Release();
		}
		
		if(touch.HasValue && touch.Value.phase == TouchPhase.Ended)
		{
			touch = null;
			Release();
		}
	}
	
	public virtual void Press()
	{
		_isButtonDown = true;
		
		if(buttonMode)
		{
			SimInput.SetButton(axisName, true);
		}
		else
		{
			SimInput.SetAxis(axisName, value);
		}
	}
	
	public virtual void Release()
	{
		_isButtonDown = false;
		
		if(buttonMode)
		{
			SimInput.SetButton(axisName,false);
		}
		else
		{
			SimInput.SetAxis(axisName, 0);
		}
	}
	
	private void OnPress(bool isDown)
	{
		if(isDown)
		{
			Press();
		}
		else
		{
			Release();
		}
	}
}
