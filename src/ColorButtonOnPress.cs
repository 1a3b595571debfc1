/*
 * Tints this UISprite on press. LongPress toggles between Pressed and Default on each press-down;
 * otherwise Pressed shows only while held.
 */
using UnityEngine;

public class ColorButtonOnPress : MonoBehaviour {
	
	public Color Default, Pressed;
	public bool LongPress;
	
	private bool active;
	
	// Use this for initialization
	void Start () {
		active = false;
		GetComponent<UISprite>().color = Default;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress(bool pressed)
	{
		if(pressed)
		{
			if(LongPress)
			{
				if(active)
				{
					GetComponent<UISprite>().color = Default;
				}else
				{
					GetComponent<UISprite>().color = Pressed;
				}
				// Remembers the current tint so the next press picks the other colour.
				active = !active;
			}else
			{
				GetComponent<UISprite>().color = Pressed;
			}
		}else
		{
			if(!LongPress)
			{
				GetComponent<UISprite>().color = Default;
			}
		}
	}
}
