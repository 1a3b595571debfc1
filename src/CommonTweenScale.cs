/*
 * This button switches the screen to an overview with all three instrument panels minimized.
 * Pressing it shows the pressed sprite for sceneCode, sets a positive GLOBAL_VARIABLES.deltaAlpha
 * and starts the shared timer. It also tweens the mixer down, the DM panel left and the piano
 * right, arms each BackToElementWindow collider, and makes every panel and cable opaque. Releasing
 * it restores the disabled sprite, and BackToElementWindow later plays these tweens in reverse.
 */
using UnityEngine;

public class CommonTweenScale : MonoBehaviour {
	
	public float alphaValue, deltaAlpha;
	public int sceneCode;

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		

	}
	
	void OnPress(bool pressed){
		
		if(pressed){
			
			if(sceneCode == 3){gameObject.GetComponent<UISprite>().spriteName = "btn_seq-sw-all_pressed";}
			if(sceneCode == 2){gameObject.GetComponent<UISprite>().spriteName = "btn_pi-sw-all_pressed";}
			if(sceneCode == 1){gameObject.GetComponent<UISprite>().spriteName = "btn_mx-sw-all_pressed";}
			
			GLOBAL_VARIABLES.deltaAlpha = 0.1f;	
			
			MinimizeMixer(GameObject.Find("Panel"));
			MinimizeDMPanel(GameObject.Find("PanelDM"));
			MinimizePiano(GameObject.Find("PianoBackground"));
			
			GLOBAL_VARIABLES.timerActive = true;

			// Setting both flags makes each collider's Update raise its widget alpha to 1 on the
			// next frame, which turns it into a return target.
			GameObject.Find("MixerPanelCollider").GetComponent<BackToElementWindow> ().buttonToAllElemPressed = true;
			GameObject.Find("MixerPanelCollider").GetComponent<BackToElementWindow> ().onceEvent = true;
			GameObject.Find("PianoPanelCollider").GetComponent<BackToElementWindow> ().buttonToAllElemPressed = true;
			GameObject.Find("PianoPanelCollider").GetComponent<BackToElementWindow> ().onceEvent = true;
			GameObject.Find("DMCollider").GetComponent<BackToElementWindow> ().buttonToAllElemPressed = true;
			GameObject.Find("DMCollider").GetComponent<BackToElementWindow> ().onceEvent = true;
			
			// Panels that ChangeInstrument or BackToElementWindow hid are made opaque again, so
			// all three show while minimized.
			GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1,1,1,1);
			GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1,1,1,1);
			GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1;

			GameObject.Find("CableToSeq").GetComponent<UISprite>().color = new Vector4(1,1,1,1);
			GameObject.Find("CableToPiano").GetComponent<UISprite>().color = new Vector4(1,1,1,1);

			GLOBAL_VARIABLES.sceneCode = sceneCode;
		}
		
		
		else {

			if(sceneCode == 3){gameObject.GetComponent<UISprite>().spriteName = "btn_seq-sw-all_disabled";}
			if(sceneCode == 2){gameObject.GetComponent<UISprite>().spriteName = "btn_pi-sw-all_disabled";}
			if(sceneCode == 1){gameObject.GetComponent<UISprite>().spriteName = "btn_mx-sw-all_disabled";}

		}
	}

	/// <summary>
	/// The positions come from the BG_texture width. With a width of 900, the DM panel tweens from
	/// (0,40) to (-300,-80), a third of the width to the left.
	/// </summary>
	void MinimizeDMPanel(GameObject GO){
		float x = GameObject.Find("BG_texture").GetComponent<UITexture>().width;
		
		GO.GetComponent<TweenPosition>().to = new Vector3(-x/3, -80 , 0);
		GO.GetComponent<TweenPosition>().from = new Vector3(0 , 40 , 0);
		
		GO.GetComponent<TweenScale>().enabled = true; 
		GO.GetComponent<TweenScale>().Play();
		
		GO.GetComponent<TweenPosition>().enabled = true;
		GO.GetComponent<TweenPosition>().Play();
		
		
	}
	
	
	/// <summary>
	/// This mirrors the DM layout on the right side. A width of 900 gives a target of (300,-100),
	/// starting from the origin.
	/// </summary>
	void MinimizePiano(GameObject GO){
		float x = GameObject.Find("BG_texture").GetComponent<UITexture>().width;	

		GO.GetComponent<TweenPosition>().to = new Vector3(x/3, -100 , 0);
		GO.GetComponent<TweenPosition>().from = new Vector3(0 , 0 , 0);

		GO.GetComponent<TweenScale>().enabled = true; 
		GO.GetComponent<TweenScale>().Play();
		
		GO.GetComponent<TweenPosition>().enabled = true;
		GO.GetComponent<TweenPosition>().Play();
		

	}
	
	/// <summary>
	/// Only the destination (0,-100) is set, so the start is whatever the TweenPosition component
	/// already holds. The mixer stays horizontally centred.
	/// </summary>
	void MinimizeMixer(GameObject GO){
		float x = GameObject.Find("BG_texture").GetComponent<UITexture>().width;
		
		GO.GetComponent<TweenPosition>().to = new Vector3(0 , -100 , 0);
		
		GO.GetComponent<TweenScale>().enabled = true; 
		GO.GetComponent<TweenPosition>().enabled = true;
		
		GO.GetComponent<TweenScale>().Play();
		GO.GetComponent<TweenPosition>().Play();
	}
}
