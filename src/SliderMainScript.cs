/*
 * Configures the child button at start and each frame turns the child slider's 0–1 value into
 * Value. Mute mode squares the slider value and forces 0 while the button reports muted.
 */
using UnityEngine;

public class SliderMainScript : MonoBehaviour {
	public bool isMute;
	public Texture Tex_mute_off;
	public float V_other_value = 0.5f, V_other_min = -1, V_other_midle, V_other_max = 1, Value; 
	// Use this for initialization
	
	void Start () {
		if(isMute)
		{
			transform.FindChild("VerticalSliderB_button").GetComponent<SliderButtonScript>().ScrInitMute(Tex_mute_off);
		}
		else
		{
			transform.FindChild("VerticalSliderB_button").GetComponent<SliderButtonScript>().ScrInitOther(V_other_value);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(isMute)
		{
		Value = Mathf.Pow(transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value, 2);
		if(transform.FindChild("VerticalSliderB_button").GetComponent<SliderButtonScript>().isMuteStat_sv)
			{
				Value = 0;
			}
		}
		else
		{
		// This is a piecewise linear map: below V_other_value it runs from V_other_min to
		// V_other_midle, and above it from V_other_midle to V_other_max. With the defaults (min
		// -1, midle 0, split 0.5), a slider value of 0.25 gives -1 + 1 × 0.5 = -0.5.
		if(transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value < V_other_value)
			{
				Value = V_other_min + (V_other_midle - V_other_min) * (transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value / V_other_value);
			}else
			{
				Value = V_other_midle + (V_other_max - V_other_midle) * ((transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value - V_other_value) / (1 - V_other_value));
			}	
		}
	
	}
	
}
