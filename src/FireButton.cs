/*
 * Swaps this object's UI2DSprite to PressSprite on press and to ReleaseSprite on release, each
 * time after the base InputAxisButton handling has run.
 */
using UnityEngine;

public class FireButton : InputAxisButton{
	public Sprite PressSprite;
	public Sprite ReleaseSprite;

	public override void Press(){
		base.Press ();
		GetComponent<UI2DSprite>().nextSprite = PressSprite;
	}

	public override void Release(){
		base.Release ();
		GetComponent<UI2DSprite>().nextSprite = ReleaseSprite;
	}
}
