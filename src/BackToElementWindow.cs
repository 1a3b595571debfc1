/*
 * This widget returns from the minimized overview to one of the three instrument panels.
 * CommonTweenScale sets buttonToAllElemPressed and onceEvent, and Update then makes this hidden
 * widget visible. Pressing it stores the chosen scene in GLOBAL_VARIABLES and hides the other two
 * panels, all colliders and both cables. It then plays the shrink tweens in reverse.
 */
using UnityEngine;

public class BackToElementWindow : MonoBehaviour {

	/// <summary>
	/// 1 keeps the mixer Panel, 2 keeps PianoBackground and 3 keeps PanelDM. Each code hides the
	/// other two.
	/// </summary>
	public int elementCode;
	public bool buttonToAllElemPressed;
	public bool onceEvent;
	private GameObject MIXER_GO, PIANO_GO, DM_GO, SCENE_CONTROLL_GO;
	// Use this for initialization
	void Start () {
		buttonToAllElemPressed = false;
		GetComponent<UIWidget>().alpha = 0;
		onceEvent = false;

		MIXER_GO = GameObject.Find("Panel");
		PIANO_GO = GameObject.Find("PianoBackground");
		DM_GO = GameObject.Find("PanelDM");
		SCENE_CONTROLL_GO = GameObject.Find("ButtonToAllElements");
	}
	
	// Update is called once per frame
	void Update () {

		// Nothing here resets buttonToAllElemPressed, so each new onceEvent from CommonTweenScale
		// shows the widget again. Clearing onceEvent limits the alpha write to one frame.
		if(buttonToAllElemPressed){
			if(onceEvent){
				GetComponent<UIWidget>().alpha = 1;
				onceEvent = false;
			}
		}
	
	}
	
	
	void OnPress(bool pressed){
		if(pressed){
			if(elementCode == 1){
				GLOBAL_VARIABLES.sceneCode = 1;
				GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1,1,1,0);
				GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1,1,1,0);
				
			}
			
			if(elementCode == 2){
				GLOBAL_VARIABLES.sceneCode = 2;
				GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1,1,1,0);
				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;
				}
			
			if(elementCode == 3){
				GLOBAL_VARIABLES.sceneCode = 3;
				GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1,1,1,0);
				GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;
			}


			// All three colliders are hidden, including this one, whichever elementCode was
			// chosen.
			GameObject.Find("MixerPanelCollider").GetComponent<UIWidget>().alpha = 0;
			GameObject.Find("PianoPanelCollider").GetComponent<UIWidget>().alpha = 0;
			GameObject.Find("DMCollider").GetComponent<UIWidget>().alpha = 0;

			MIXER_GO.GetComponent<TweenScale>().PlayReverse();
			MIXER_GO.GetComponent<TweenPosition>().PlayReverse();
			PIANO_GO.GetComponent<TweenScale>().PlayReverse();
			PIANO_GO.GetComponent<TweenPosition>().PlayReverse();
			DM_GO.GetComponent<TweenScale>().PlayReverse();
			DM_GO.GetComponent<TweenPosition>().PlayReverse();


			// The negative deltaAlpha mirrors the 0.1f that CommonTweenScale sets when minimizing,
			// so the shared timer runs the other way.
			GLOBAL_VARIABLES.deltaAlpha = -0.1f;
			GLOBAL_VARIABLES.timer = 1;
			GLOBAL_VARIABLES.timerActive = true;

			GameObject.Find("CableToSeq").GetComponent<UISprite>().color = new Vector4(1,1,1,0);
			GameObject.Find("CableToPiano").GetComponent<UISprite>().color = new Vector4(1,1,1,0);
		}
		
		
	}

}
