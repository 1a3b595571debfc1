/*
 * Toggles a mute state on each press, swapping the button sprite and setting the mute flag on the
 * sibling strip's ButtonEngine.
 */
using UnityEngine;


public class MuteButtons : MonoBehaviour {


	/// <summary>
	/// Starts false through Init, so the first press mutes.
	/// </summary>
	public bool muteButtonPressed;


	// Use this for initialization
	void Start () {

		Init();

	}

	// Update is called once per frame
	void Update () {
	
	} 

	void OnPress(bool pressed)
	{

		if(pressed)
		{



		   if(muteButtonPressed == false) 
			{

			
				muteButtonPressed = true;	
				
				
				GetComponent<UISprite>().spriteName = "btn_mx-mute_selected";
				
			    // VolumeSoundChange

							
				transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().mute = true;				
				
				// Raised on both mute and unmute; SoloButton raises the same static flag.
				ButtonEngine.clickSoloOrMuteButton = true;
				
								
			} else {
				

				muteButtonPressed = false;
				

				GetComponent<UISprite>().spriteName = "btn_mx-mute_disabled";
				
				
				transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().mute = false;	
				
				ButtonEngine.clickSoloOrMuteButton = true;
							
			}

		}

	}


	
	void Init()
	{
			
		muteButtonPressed 	= false;


	}	







}
