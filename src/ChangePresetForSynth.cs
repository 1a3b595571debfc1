/*
 * The arrow buttons cycle the shared SoundBase.PresetNumber through 1 to 6 with wraparound. The
 * number is shown in PresetLabel, and PianoPresetBank is flagged to load it.
 */
using UnityEngine;

public class ChangePresetForSynth : MonoBehaviour {
	public int code;
	public GameObject Piano1, Piano2, Soundbase;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnPress(bool pressed){
		if(pressed){
			if(code == 2){
				// Code 2 steps forward and code 1 steps back. At 6, forward wraps to 1; at 1, back
				// wraps to 6.
				if(SoundBase.PresetNumber<6){SoundBase.PresetNumber++;}
				else {SoundBase.PresetNumber = 1;}
			}
			
			if(code == 1){
				if(SoundBase.PresetNumber>1){SoundBase.PresetNumber--;}
				else {SoundBase.PresetNumber = 6;}
			}


			GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "" + SoundBase.PresetNumber;
			PianoPresetBank.presetNumber = SoundBase.PresetNumber;
			PianoPresetBank.startPresetMethod = true;
		}
	}

}
