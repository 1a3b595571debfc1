/*
 * Polls a ButtonPressScript every frame and mirrors its presses onto this UISprite and
 * ElementIsActive. With LongPress it copies the button's buttonPressed state. Otherwise each event
 * flips a private toggle, so presses alternate between active and inactive. Clearing BUTTON_EVENT
 * afterwards means each press is handled only once.
 */
using UnityEngine;

public class ChangeSpriteWhenButtonPressing : MonoBehaviour {
	
	public GameObject ButtonReaction;
	public Sprite ActiveSprite, DiactiveSprite;
	public bool ElementIsActive;
	
	private bool EnebeledSprite;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(ButtonReaction.GetComponent<ButtonPressScript>().BUTTON_EVENT)
		{
			
			if(ButtonReaction.GetComponent<ButtonPressScript>().LongPress)
			{
				if(ButtonReaction.GetComponent<ButtonPressScript>().buttonPressed)
				{
					GetComponent<UISprite>().spriteName = ActiveSprite.name;
					ElementIsActive = true;
				}else
				{
					GetComponent<UISprite>().spriteName = DiactiveSprite.name;
					ElementIsActive = false;
				}
			}else
			{
				if(!EnebeledSprite)
				{
					GetComponent<UISprite>().spriteName = ActiveSprite.name;
					ElementIsActive = true;
				}else
				{
					GetComponent<UISprite>().spriteName = DiactiveSprite.name;
					ElementIsActive = false;
				}
				// The toggle flips after use, so the first event (toggle false) activates and the
				// second deactivates.
				EnebeledSprite = !EnebeledSprite;
			}
			ButtonReaction.GetComponent<ButtonPressScript>().BUTTON_EVENT = false;
		}
	}
}
