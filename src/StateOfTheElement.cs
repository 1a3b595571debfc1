/*
 * Tracks ElementIsActive from press events, toggling per press or holding while pressed, and sets
 * EVENT_ACTIVE on each press-down.
 */
using UnityEngine;

public class StateOfTheElement : MonoBehaviour {
	public bool ElementIsActive, EVENT_ACTIVE;
	private bool longPress;
	
	// Use this for initialization
	void Start () {
		// longPress comes from a sibling ButtonPressScript or ColorButtonOnPress. If both exist,
		// the latter wins; with neither, it stays false.
		if(this.GetComponent<ButtonPressScript>() != null)
		{
			longPress = this.GetComponent<ButtonPressScript>().LongPress;
		}
		if(this.GetComponent<ColorButtonOnPress>() != null)
		{
			longPress = this.GetComponent<ColorButtonOnPress>().LongPress;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnPress(bool pressed)
	{
		if (pressed) {
			
			if(longPress)
			{
				if(!ElementIsActive)
				{
					ElementIsActive = true;
				}else
				{
					ElementIsActive = false;
				}
			}else
			{
				ElementIsActive = true;
			}
			EVENT_ACTIVE = true;
		}else
		{
			if(!longPress)
			{
				ElementIsActive = false;
			}
		}
	}
}
