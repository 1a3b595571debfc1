/*
 * Holds three piano clips per key and, each frame, applies a requested preset and drives this
 * object's audio source from mixer channel 5 while the piano cable is plugged in. ChangePreset
 * gives every object tagged k one of its own three clips and shows presetNumber on PresetLabel.
 * Volume is the channel slider times the master slider, or zero without sound; pan and pitch use
 * the same mappings as the sequencer lines.
 */
using UnityEngine;


public class PianoPresetBank : MonoBehaviour { 

	public AudioClip preset1;
	public AudioClip preset2;
	public AudioClip preset3;

	/// <summary>
	/// Static, so every key's bank shares it; set together with startPresetMethod to request a
	/// change on the next Update.
	/// </summary>
	public static int presetNumber;

	public static bool startPresetMethod;


	// Use this for initialization
	void Start () {

		presetNumber = 1;
		startPresetMethod = false;
	}



	#region Control_Volume_,_PAN_,_PITCH_for_piano_in_Channel_mixer


	// Update is called once per frame
	void Update () {

		if(startPresetMethod)
		{
			ChangePreset(presetNumber);
			// Cleared after one call, so the first bank whose Update sees the flag does the swap
			// for all keys and the others skip it.
			startPresetMethod = false;
		}


		if(GLOBAL_VARIABLES.cabelPianoOn)
		{
			
			// Volume control
			if(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().chanelHaveSound)
			{
				this.gameObject.GetComponent<AudioSource>().volume =  (GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value * 
				                                                      GameObject.Find("MasterVolume").GetComponent<UISlider>().value);
			} else
				this.gameObject.GetComponent<AudioSource>().volume = 0;
			
			// Pan control
			setPan(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value);
			
			// Pitch control
			setPitch(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value);
		}

	}

	#endregion



	public void ChangePreset (int PN)
	{


		// Number 1 assigns preset2, 2 assigns preset1 and 3 assigns preset3; other values only
		// refresh the label.
		if(PN == 2)
		{
			
			GameObject[] keysTargets;
			
			keysTargets = GameObject.FindGameObjectsWithTag("k");
			
			for( int i = 0; i < keysTargets.Length; i++)
			{
				
				keysTargets[i].GetComponent<AudioSource>().clip = keysTargets[i].GetComponent<PianoPresetBank>().preset1;
			}
		}
		
		if(PN == 1)
		{
			
			GameObject[] keysTargets;
			
			keysTargets = GameObject.FindGameObjectsWithTag("k");
			
			for( int i = 0; i < keysTargets.Length; i++)
			{				
				
				keysTargets[i].GetComponent<AudioSource>().clip = keysTargets[i].GetComponent<PianoPresetBank>().preset2;
			}
		}
		
		if(PN == 3)
		{
			
			GameObject[] keysTargets;
			
			keysTargets = GameObject.FindGameObjectsWithTag("k");
			
			for( int i = 0; i < keysTargets.Length; i++)
			{
				
				keysTargets[i].GetComponent<AudioSource>().clip = keysTargets[i].GetComponent<PianoPresetBank>().preset3;
			}
		}


		// Shows the static presetNumber, not the PN argument.
		GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "" + presetNumber;

	}


	void setPan(float pn)
	{
		GetComponent<AudioSource>().panStereo = 2 * (pn - 0.5F);

	}
	
	void setPitch(float pch)
	{
		GetComponent<AudioSource>().pitch = pch + 0.5F;		
	}



}
