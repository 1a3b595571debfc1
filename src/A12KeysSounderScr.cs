using UnityEngine;

/// <summary>
/// A single voice. It ramps in on play, decays by the release fader, and defers a clip change or a
/// stop by a short countdown.
/// </summary>
public class A12KeysSounderScr : MonoBehaviour {
	//fade countdown
	private int V_back;
	//sound changing
	private AudioClip new_clip;
	private int V_back_max=5;
	private bool isStop;
	//dynamics
	private float V_vol=1;
	private bool peak;
	//stop sound at new sound play
	public bool isStop_sv{get{return isStop;}}
	//check if already started to play this soundclip
	private bool startPlay;
	
	void Update () {
		if(GetComponent<AudioSource>().isPlaying==true){
			//-------------------------------
			//CHANGE SOUND SAMPLE
			//-------------------------------
			if(new_clip!=null || isStop==true){
				// The switch happens V_back_max+1 updates after ScrPlay, which is six by default.
				V_back--;
				if(V_back<0){
					GetComponent<AudioSource>().clip=new_clip;
					PlayClip();
					new_clip=null;
				}else{
					V_vol=(float)V_back/V_back_max;
				}
			}
			//--------------------------------
			//UPDATE SAMPLER PARAMETERS
			ScrUp();
			//--GLOBAL--
			if(GetComponent<AudioSource>().volume==1){
				peak=true;
			}
			if(peak==false){
				// The attack step is 0.45 per frame at fader 0 and 0.05 at fader 1.
				GetComponent<AudioSource>().volume+=0.5f*(0.9f-GameObject.Find("AttackFader").GetComponent<UIFader>().value *0.8f);
			}else{
				// The release step is 0.18 per frame at fader 0 and 0.002 at fader 1.
				GetComponent<AudioSource>().volume-=0.2f*(0.9f-GameObject.Find("ReleaseFader").GetComponent<UIFader>().value *0.89f);
			}
		//stop playing so back to start volume
		}else{
			// The volume resets while idle, so the next peak check starts fresh.
			GetComponent<AudioSource>().volume=1;
			peak=false;
		}
	}
	
	///play new sound
	public void ScrPlay(AudioClip V_clip){
		//if still playing old clip - set new_clip as buffer to change
		if(GetComponent<AudioSource>().isPlaying==true){
			// While a clip is playing, the new one waits in new_clip and Update switches to it
			// once the countdown ends.
			V_back=V_back_max;
			new_clip=V_clip;
			isStop=true;
		//if not playing - set new clip and play
		}else{
			new_clip=null;
			GetComponent<AudioSource>().clip=V_clip;
			PlayClip();
		}
	}
	
	///Update pan, pitch
	private void ScrUp(){
		GetComponent<AudioSource>().pitch=transform.parent.parent.GetComponent<A12KeysScr>().V_pitch;
		GetComponent<AudioSource>().panStereo=transform.parent.parent.GetComponent<A12KeysScr>().V_pan;
	}
	
	///play sound
	private void PlayClip(){
		//update sample params
		ScrUp();
		//zero volume for dynamic script
		GetComponent<AudioSource>().volume=0;
		peak=false;
		//update time
		if(transform.parent.parent.GetComponent<AudioSource>()!=null){
			// When the grandparent has its own AudioSource, playback starts at its position, which
			// keeps the samples in step with it.
			GetComponent<AudioSource>().time=transform.parent.parent.GetComponent<AudioSource>().time;
		}
		//play
		if(GetComponent<AudioSource>().clip!=null){
			GetComponent<AudioSource>().Play();
		}
		//no stop request
		isStop=false;
	}
}
