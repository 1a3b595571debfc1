/*
 * Drives a slider's button after SliderMainScript calls ScrInitMute or ScrInitOther. In mute mode
 * a press toggles the mute state unless the sibling slider is at 0. Update then picks the off
 * texture when muted or at 0, and the on texture otherwise, and FixedUpdate applies it. In other
 * mode a press resets the slider to the stored value.
 */
using UnityEngine;

public class SliderButtonScript : MonoBehaviour {
	private Texture Tex_on, Tex_off, Tex_new;
	private bool isMute, isMuteStat;
	private float V_value;
	
	
	public bool isMuteStat_sv
	{
		get
		{
			return isMuteStat;
		}
	}
	
		
	// Use this for initialization
	void Start () {
		Tex_on = this.GetComponent<UITexture>().mainTexture;
	}
	
	// Update is called once per frame
	void Update () {
		if(isMute)
		{
			if(isMuteStat)
			{
				if(this.GetComponent<UITexture>().mainTexture != Tex_off)
				{
					Tex_new = Tex_off;
				}
			}
			else
			{
				if(this.transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value == 0)
			    {
					if(this.GetComponent<UITexture>().mainTexture != Tex_off)
					{
						Tex_new = Tex_off;
					}
			    }
			    if(this.transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value != 0)
			    {
					if(this.GetComponent<UITexture>().mainTexture != Tex_on)
					{
						Tex_new = Tex_on;
					}
			    }
			    
			}
			
		}
	}
	
	void FixedUpdate()
	{
		// Tex_new stays null until Update first chooses a texture, so nothing is assigned before
		// then.
		if(isMute && Tex_new != null)
		{
			GetComponent<UITexture>().mainTexture = Tex_new;
		}
	}
	
	void OnPress(bool pressed)
	{
		if (pressed) {
			if (isMute) {
				if (this.transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value != 0) {
					isMuteStat = !isMuteStat;
				}
			} else {
				this.transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value = V_value;
			}
		}
	}
	
	
	public void ScrInitMute(Texture T_off)
	{
		Tex_off = T_off;
		isMute = true;
	}
	public void ScrInitOther(float V_val)
	{
		V_value = V_val;
	}
	
}
