/*
 * Steps forward through three views on each press and owns sceneNumber, the static counter shared
 * with GoToMixerScene. The current number picks which of Panel, PianoBackground and PanelDM is
 * shown. Panel is shown or hidden through its UIPanel alpha, the other two through colour alpha.
 * The number is then incremented, wrapping from 3 back to 1.
 */
using UnityEngine;

public class GoToPianoScene : MonoBehaviour {


	Color invisible;
	Color white;

	/// <summary>
	/// Set to 1 in Start; after each press either button leaves it within 1..3.
	/// </summary>
	public static int sceneNumber;



	// Use this for initialization
	void Start () {

		sceneNumber = 1;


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
			


			// Number 1 shows Panel, 2 shows PianoBackground, 3 shows PanelDM, each hiding the
			// other two.
			if(sceneNumber == 1)
			{
				
				GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1, 1, 1, 0);
				GameObject.Find("PanelDM").GetComponent<UITexture>().color = new Vector4(1, 1, 1, 0);
				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1;			
			
			}
			
			if(sceneNumber == 2)
			{
				
				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;			
				GameObject.Find("PianoBackground").GetComponent<UISprite>().color =  new Vector4(1, 1, 1, 1);

				GameObject.Find("PanelDM").GetComponent<UITexture>().color = new Vector4(1, 1, 1, 0);
				

			}
			
			if(sceneNumber == 3)
			{
				
				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;	

				GameObject.Find("PanelDM").GetComponent<UITexture>().color = new Vector4(1, 1, 1, 1);
				GameObject.Find("PianoBackground").GetComponent<UISprite>().color =  new Vector4(1, 1, 1, 0);
																									
			}
			

			sceneNumber++;
			
			if(sceneNumber > 3)
			{
				
				sceneNumber = 1;
			}		
				
		} else {
			
			this.GetComponent<UISprite>().spriteName = "btn_left-2_pressed";
		}
	}

}
