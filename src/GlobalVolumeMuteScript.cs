/*
 * Flips V_mute on each press down and swaps this widget's sprite to match; true means sound on,
 * since GlobalVolumeScript zeroes the volume when it is false.
 */
using UnityEngine;

public class GlobalVolumeMuteScript : MonoBehaviour {
	public bool V_mute=true;
	GameObject Obj_volume;
	Texture btnOn;
	Texture btnOff;


	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		 
	}

	void OnPress (bool pressed){
		if(pressed) OnPressDown();
	}

	void OnPressDown(){
		if(V_mute){
			V_mute=false;
			GetComponent<UISprite>().spriteName = "btn_seq-volume_disabled";
		}
		else{
			V_mute=true;
			GetComponent<UISprite>().spriteName = "btn_seq-volume_normal";
		}
	}
}
