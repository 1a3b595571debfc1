/*
 * Each frame while the sequencer cable is plugged in, applies mixer channel 4's strip settings to
 * every audio source cloned by Line1 through Line8. Volume is the channel slider times the master
 * slider, or zero when the strip's ButtonEngine reports no sound. The strip's Pan and Pitch knobs
 * are mapped through setPan and setPitch before being written to each clone.
 */
using UnityEngine;

public class ConnectDMToMixer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

		// Cabel must be connected
		if(GLOBAL_VARIABLES.cabelSeqOn)
		{
			for(int i = 1; i <= 8; i++)
			{
				GameObject[] clones = GameObject.Find("Line" + i).GetComponent<Linescr>().Obj_clone;
				// Cicle thro all audio-sources
				for( int a = 0; a < clones.Length; a++)
				{
					// Volume control
					if(GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().chanelHaveSound)
					{
						clones[a].GetComponent<AudioSource>().volume = ( 
						                                              GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value *
						                                              GameObject.Find("MasterVolume").GetComponent<UISlider>().value);
					} else
						clones[a].GetComponent<AudioSource>().volume = 0;
					
					// Pan control
					clones[a].GetComponent<AudioSource>().panStereo =  setPan(GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value);
					
					// Pitch control
					clones[a].GetComponent<AudioSource>().pitch = setPitch(GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value);
				}
			}

		}
	}

	private float setPan(float pn)
	{
		// Maps a 0..1 knob to -1..1 stereo pan: 0 gives -1, 0.5 gives 0, 1 gives 1.
		return 2 * (pn - 0.5F);
	}

	private float setPitch(float pch)
	{
		// Shifts a 0..1 knob to pitch 0.5..1.5, so the centre value 0.5 gives normal pitch 1.
		return pch + 0.5F;
	}
}
