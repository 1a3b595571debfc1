/*
 * Steps backward through three panels on each press, using GoToPianoScene.sceneNumber, the static
 * counter shared with the forward button. The current number picks which of Panel, MainBack and
 * PanelDM is shown, by setting colours to opaque or fully transparent white. The number is then
 * decremented, wrapping from 1 back to 3.
 */
using UnityEngine;

public class GoToMixerScene : MonoBehaviour {


	/// <summary>
	/// Both are filled in by Start; white with alpha 0 hides a texture without disabling its
	/// object.
	/// </summary>
	Color invisible;
	Color white;

	// Use this for initialization
	void Start () {

		this.invisible.a = 0;
		this.invisible.b = 1;
		this.invisible.g = 1;
		this.invisible.r = 1;

		this.white.a = 1;
		this.white.b = 1;
		this.white.g = 1;
		this.white.r = 1;

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnPress(bool pressed)
	{ 
		
		if(pressed)
		{


			this.GetComponent<UISprite>().spriteName = "btn_left-2_normal";

			// Number 1 shows PanelDM, 3 shows MainBack, 2 shows Panel, each hiding the other two.
			if(GoToPianoScene.sceneNumber == 1)
			{

				GameObject.Find("Panel").GetComponent<UITexture>().color = invisible;
				GameObject.Find("MainBack").GetComponent<UITexture>().color = invisible;
				GameObject.Find("PanelDM").GetComponent<UITexture>().color = white;

			
			}
			
			if(GoToPianoScene.sceneNumber == 3)
			{
		

				GameObject.Find("PanelDM").GetComponent<UITexture>().color = invisible;
				GameObject.Find("Panel").GetComponent<UITexture>().color = invisible;
				GameObject.Find("MainBack").GetComponent<UITexture>().color = white;
									
			}
			
			if(GoToPianoScene.sceneNumber == 2)
			{


				GameObject.Find("MainBack").GetComponent<UITexture>().color = invisible;
				GameObject.Find("PanelDM").GetComponent<UITexture>().color = invisible;
				GameObject.Find("Panel").GetComponent<UITexture>().color = white;

			}

			GoToPianoScene.sceneNumber--;
			
			if(GoToPianoScene.sceneNumber < 1)
			{
				GoToPianoScene.sceneNumber = 3;
			}			
			
		} else {

			this.GetComponent<UISprite>().spriteName = "btn_left-2_pressed";
		}
		
		
	}




}
