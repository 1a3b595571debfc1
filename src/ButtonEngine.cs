/*
 * Drives one channel strip of a five-channel loop mixer. Each instance plays one of 30 clips from
 * soundBase, chosen by the 1-based loopNumber. Each frame, Update swaps the clip set and labels
 * when ChangeSamplePack.NewPreset changes, applies volume and pan from the sliders, and runs the
 * solo logic. NextLoop and PreviousLoop only raise changeLoop, so the clip is swapped on the next
 * Update. The static flags are shared by every channel to coordinate solo and mute.
 */
using UnityEngine;

public class ButtonEngine : MonoBehaviour {
	
	public int chanelNumber;
	public bool mute, solo, chanelActive;
	public int loopNumber;
	/// <summary>
	/// Static and shared: while true, every channel runs soloDispatcher each frame, until a pass
	/// finds no soloed channel.
	/// </summary>
	public static bool clickSoloOrMuteButton=false;
	/// <summary>
	/// While true, Update skips setVolume, so the silence soloDispatcher gives to channels that are
	/// not soloed is not overwritten.
	/// </summary>
	public static bool blockSetVolume=false;
	public  AudioClip l1,l2,l3,l4,l5,l6,l7,l8,l9,l10,l11,l12,l13,l14,l15,l16,l17,l18,l19,l20,l21,l22,l23,l24,l25,l26,l27,l28,l29,l30;
	public bool chanelHaveSound=true;
	private AudioClip soundNumber;
	private int soloPressed;
	/// <summary>
	/// Set by NextLoop or PreviousLoop and cleared by Update once the new clip is applied.
	/// </summary>
	private bool changeLoop;
	private AudioClip[] soundBase;
	private string[] loopLabelPr;
	private string[] loopLabelSt;
	private float masterVol;
	/// <summary>
	/// The last preset state this channel applied, compared with ChangeSamplePack.NewPreset to see
	/// a switch.
	/// </summary>
	private bool savedPresetActivity;
	// Use this for initialization
	void Start () {
		
		// Index i holds clip l(i+1), so loopNumber 1 to 30 maps to index loopNumber-1.
		soundBase=new AudioClip[30] {l1,l2,l3,l4,l5,l6,l7,l8,l9,l10,l11,l12,l13,l14,l15,l16,l17,l18,l19,l20,l21,l22,l23,l24,l25,l26,l27,l28,l29,l30};
		// loopLabelSt and loopLabelPr run parallel to soundBase; for example, loopNumber 11 shows
		// "DUBS" and "BASS 1".
		loopLabelSt=new string[30] {"DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP"};
		loopLabelPr=new string[30] {"BASS 1","BASS 2","BASS 3","BASS 4","DRUM 1","DRUM 2","SYNTH 1","SYNTH 2","SYNTH 3","SYNTH 4","BASS 1","BASS 2","BASS 3","BASS 4","DRUM 1","DRUM 2","SYNTH 1","SYNTH 2","SYNTH 3","SYNTH 4","BASS 1","BASS 2","DRUM 1","DRUM 2","SUBB 1","SYNTH 1","SYNTH 2","SYNTH 3","SYNTH 4","SYNTH 5"};
			
		// Init reads soundBase to set the clip, so the arrays must be built first.
		Init ();
		savedPresetActivity=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (ChangeSamplePack.NewPreset!=savedPresetActivity){
												if(ChangeSamplePack.NewPreset){
													// A playing source is restarted on the same loop
													// number from the new set. An idle source only gets
													// the new array, and its clip changes at the next
													// loop change.
													if(GetComponent<AudioSource>().isPlaying){
														GetComponent<AudioSource>().Stop();
														soundBase=GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset2;
														GetComponent<AudioSource>().clip=soundBase[loopNumber-1];
														GetComponent<AudioSource>().Play();
													}
													else{
														soundBase=GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset2;
													}
													loopLabelSt=new string[30] {"DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","HIP_HOP","HIP_HOP","HIP_HOP","HIP_HOP","HIP_HOP","HIP_HOP","HIP_HOP","HIP_HOP","HIP_HOP","HIP_HOP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP"};
													loopLabelPr=new string[30] {"BASS 1","SUBB 1","FX 1","BREAK 1","BREAK 2","DRUM 1","DRUM 2","SYNTH 1","SYNTH 2","SYNTH 3","CYM 1","DRUM 1","DRUM 2","GUIT 1","PAD 1","PAD 2","PAD 3","PREC 1","STRNG 1","SUBB 1","DRUM 1","DRUM 2","FILL 1","FILL 2","PERC 1","SCRTCH 1","SYNTH 1","SYNTH 2","SYNTH 3","SYNTH 4"};
												}
												else{
													if(GetComponent<AudioSource>().isPlaying){
														GetComponent<AudioSource>().Stop();
														soundBase=GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset1;
														GetComponent<AudioSource>().clip=soundBase[loopNumber-1];
														GetComponent<AudioSource>().Play();
													}
													else{
														soundBase=GameObject.Find("SOUND_BASE").GetComponent<SoundBase>().Preset1;
													}
													loopLabelSt=new string[30] {"DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DNB","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","DUBS","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP","TRAP"};
													loopLabelPr=new string[30] {"BASS 1","BASS 2","BASS 3","BASS 4","DRUM 1","DRUM 2","SYNTH 1","SYNTH 2","SYNTH 3","SYNTH 4","BASS 1","BASS 2","BASS 3","BASS 4","DRUM 1","DRUM 2","SYNTH 1","SYNTH 2","SYNTH 3","SYNTH 4","BASS 1","BASS 2","DRUM 1","DRUM 2","SUBB 1","SYNTH 1","SYNTH 2","SYNTH 3","SYNTH 4","SYNTH 5"};
												}
												ChangeTextLoop ();
												savedPresetActivity=!savedPresetActivity;
											}
											
		// The master slider is read every frame and scales setVolume.
		masterVol=GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
		if(!blockSetVolume){
			setVolume();
		}
			setPan(transform.FindChild("Pan").GetComponent<UIFader>().value);

		if(clickSoloOrMuteButton){
			soloDispatcher();
		}
		// Runs only when this channel is active: other channels that are playing restart from the
		// beginning, so they start in step with this channel's new clip.
		if(changeLoop){
			changeLoop=false;

			for(int x=1;x<=5;x++){

				ButtonEngine engine=GameObject.Find("Line Anchor"+x).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>();
				Transform button=GameObject.Find("Line Anchor"+x).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button");

				if(engine!=GetComponent<ButtonEngine>()){
			if(chanelActive){
				if(button.GetComponent<AudioSource>().isPlaying){
					button.GetComponent<AudioSource>().Stop();
					button.GetComponent<AudioSource>().Play();
				}
			}
				}
			}
			GetComponent<AudioSource>().clip=soundBase[loopNumber-1];
			if(chanelActive){
				GetComponent<AudioSource>().Play();
			}
			ChangeTextLoop();
		
		}
}

	/// <summary>
	/// Toggles the channel. Turning it on also restarts the other playing channels, so all start
	/// together, and swaps which widget is visible.
	/// </summary>
	public void OnPress(bool pressed){
		if (pressed) {
			if(!chanelActive){
				chanelActive=true;
				GetComponent<AudioSource>().Play ();

		for(int x=1;x<=5;x++){

			ButtonEngine engine=GameObject.Find("Line Anchor"+x).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>();
			Transform button=GameObject.Find("Line Anchor"+x).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button");

			if(engine!=GetComponent<ButtonEngine>()){
				if(chanelActive){
					if(button.GetComponent<AudioSource>().isPlaying){
						button.GetComponent<AudioSource>().Stop();
						button.GetComponent<AudioSource>().Play();
					}
				}
			}
		}

				transform.Find("InvisibleLabels").GetComponent<UIWidget>().alpha=1.0F;
				transform.Find("OnButton").GetComponent<UIWidget>().alpha=0.0F;
			}
			else{
				chanelActive=false;
				GetComponent<AudioSource>().Stop();
				transform.Find("InvisibleLabels").GetComponent<UIWidget>().alpha=0.0F;
				transform.Find("OnButton").GetComponent<UIWidget>().alpha=1.0F;
			}
		}
	}
	/// <summary>
	/// Volume is the channel slider times master; for example, 0.8 * 0.5 gives 0.4. Mute forces 0.
	/// </summary>
	public void setVolume(){

			if(!mute){
				GetComponent<AudioSource>().volume=transform.parent.Find("VerticalSliderB_slider").GetComponent<UISlider>().value*masterVol;
				chanelHaveSound=true;
			}
			else{
				GetComponent<AudioSource>().volume=0.0F;
				chanelHaveSound=false;
			}
		}




	/// <summary>
	/// Counts soloed channels across the five strips, reached through each "MuteN" object's parent.
	/// </summary>
	public void soloDispatcher(){
		soloPressed=0;
		for(int x=1;x<=5;x++){
			if(GameObject.Find("Mute"+(x)).transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo){
				soloPressed++;
			}
		}
		// With any solo active, only soloed channels keep their slider volume; the rest go silent.
		if(soloPressed!=0){
			blockSetVolume=true;
			if(solo){
				setVolume();
			}
			else{
				chanelHaveSound=false;
				GetComponent<AudioSource>().volume=0.0F;
			}
		}
		else{
			// With no solo left, normal volume returns and both static flags clear, so Update's
			// own setVolume takes over again.
			setVolume();
			blockSetVolume=false;
			clickSoloOrMuteButton=false;
		}
	}


	/// <summary>
	/// Wraps from 30 to 1.
	/// </summary>
	public void NextLoop(){

		if(loopNumber<30){
			loopNumber++;
		}
		else{
			loopNumber=1;
		}
		changeLoop=true;
	}

	/// <summary>
	/// Wraps from 1 to 30.
	/// </summary>
	public void PreviousLoop(){
		
		if(loopNumber>1){
			loopNumber--;
		}
		else{
			loopNumber=30;
		}
		changeLoop=true;
	}
	private void ChangeTextLoop(){
		transform.FindChild("InvisibleLabels").transform.FindChild("LabelPr").GetComponent<UILabel>().text=loopLabelPr[loopNumber-1];
		transform.FindChild("InvisibleLabels").transform.FindChild("LabelSt").GetComponent<UILabel>().text=loopLabelSt[loopNumber-1];
	}
	
	/// <summary>
	/// Maps a fader value from 0 to 1 onto a pan from -1 to 1; for example, 0.25 gives -0.5.
	/// </summary>
	private void setPan(float pn){  
				GetComponent<AudioSource>().panStereo=(2*(pn-0.5F));
		}
	
	/// <summary>
	/// Maps 0 to 1 onto a pitch from 0.5 to 1.5.
	/// </summary>
	private void setPitch(float pch){
		GetComponent<AudioSource>().pitch=pch+0.5F;
		}
	
	/// <summary>
	/// Resets the state but keeps loopNumber as set in the inspector, which must be between 1 and
	/// 30 for the clip lookup.
	/// </summary>
	private void Init(){
		chanelActive=false;
		mute=false;
		solo=false;
		blockSetVolume=false;
		changeLoop=false;
		soloPressed=0;
		ButtonEngine.clickSoloOrMuteButton=false;
		chanelHaveSound=true;

		GetComponent<AudioSource>().clip=soundBase[loopNumber-1];
	}



}
