/*
 * Toggles a solo state on each press, swapping the button sprite, setting the solo flag on the
 * sibling strip's ButtonEngine, and raising ButtonEngine.clickSoloOrMuteButton both ways.
 */
using UnityEngine;

public class SoloButton : MonoBehaviour {

		
	/// <summary>
	/// False after Init, so the first press turns solo on.
	/// </summary>
	public bool soloButtonPressed;
	
	private GameObject startSoundButton;
	
	private int soloButtonPressedOnce;
	
	
	// Use this for initialization
	void Start () {
		
		Init();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	} 




	void Init()
	{
		
	
		soloButtonPressed 				= false;
		
		
	}
	
	
	
	void OnPress(bool pressed)
	{
		
		if(pressed)
		{
			
			if(soloButtonPressed == false) 
			{
				
				
								
				soloButtonPressed = true;	
				
				
				GetComponent<UISprite>().spriteName = "btn_mx-solo_selected";
				
				// VolumeSoundChange
								
				transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo = true;				
				
				
				// MuteButtons raises the same static flag; nothing here clears it.
				ButtonEngine.clickSoloOrMuteButton = true;
				
				
			} else {
				
				soloButtonPressed = false;
				
				

				GetComponent<UISprite>().spriteName = "btn_mx-solo_disabled";
				
				

				transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo = false;	

				
				ButtonEngine.clickSoloOrMuteButton = true;
				
			}
			
		}
		
		
	}

	
	

}
