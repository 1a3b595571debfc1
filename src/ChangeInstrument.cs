/*
 * On release, this shows one instrument view and hides the others. Code 1 shows the mixer Panel, 2
 * shows PianoBackground and 3 shows PanelDM, by setting panel alpha or sprite colour alpha to 1 or
 * 0.
 */
using UnityEngine;

public class ChangeInstrument : MonoBehaviour {
	public int instrumentCode;
	public int sceneCode;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress(bool pressed){
		// Only the release triggers the switch. The press itself does nothing.
		if(pressed){
		}

		else{
			
			// Changing alpha leaves the objects active. GameObject.Find skips inactive objects, so
			// the later Find calls here and in the other handlers can still reach them.
			if(instrumentCode == 1){
				
				GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1, 1, 1, 0);
				GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1, 1, 1, 0);
				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1;
				
				
			}
			
			if(instrumentCode == 2) {
				
				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;

				GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1, 1, 1, 1);
				GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1, 1, 1, 0);
				
				
			}
			
			if(instrumentCode == 3) {

				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;

				GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1, 1, 1, 1);
				GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1, 1, 1, 0);
				
				
			}
			
		}
		
	}
	
	
	
}
