/*
 * Swaps this object's UISprite between two sprites on press events and sets BUTTON_EVENT on each
 * press-down. With LongPress each press toggles the sprite. Otherwise ActiveSprite shows while
 * held and reverts on release, unless OncePressable keeps it.
 */
using UnityEngine;

public class ButtonPressScript : MonoBehaviour {
	public Sprite ActiveSprite, DiactiveSprite;
	public bool LongPress, OncePressable;
	/// <summary>
	/// This method never clears the flag. ChangeSpriteWhenButtonPressing resets it once it has
	/// reacted.
	/// </summary>
	[HideInInspector]
	public bool BUTTON_EVENT;
	public bool buttonPressed;
	// Use this for initialization
	void Start () {
		
		buttonPressed = false;
		GetComponent<UISprite>().spriteName = DiactiveSprite.name;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnPress(bool pressed)
	{
		if (pressed) {
			if(LongPress)
			{
				if(!buttonPressed)
				{
					GetComponent<UISprite>().spriteName = ActiveSprite.name;
					buttonPressed = true;
				}else
				{
					GetComponent<UISprite>().spriteName = DiactiveSprite.name;
					buttonPressed = false;
				}
			}else
			{
				GetComponent<UISprite>().spriteName = ActiveSprite.name;
				buttonPressed = true;
			}
			BUTTON_EVENT = true;
		}else
		{
			if(!LongPress && !OncePressable)
			{
				GetComponent<UISprite>().spriteName = DiactiveSprite.name;
				buttonPressed = false;
			}
		}
	}
}
