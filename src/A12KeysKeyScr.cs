using UnityEngine;

/// <summary>
/// Lights a key and plays its clip while any of its child colliders is pressed, and stops the clip
/// when none is.
/// </summary>
public class A12KeysKeyScr : MonoBehaviour {
	///texture on
	private Texture Tex_on;
	///texture off
	private Texture Tex_off;
	//
	///is button active?
	private bool isActive;
	///was active previously?
	private bool isActive_old;
	///switch textures
	private bool isNewTextures;
	///soundclip
	private AudioClip clip;
	
	//---------------------------------------------------------------
	
	///Set texture ON
	public void SetTexOn(Texture Tex){
		Tex_on=Tex;
	}
	///Set clip
	public void SetClip(AudioClip new_clip){
		clip=new_clip;
	}
	///set new textures
	public void SetTextures(Texture Tex_new_On, Texture Tex_new_Off){
		Tex_on=Tex_new_On;
		Tex_off=Tex_new_Off;
		//
		isNewTextures=true;
	}
	
	void Start () {
		// The off texture is whatever the key shows when it starts, so the builder must set
		// mainTexture before this runs.
		Tex_off=GetComponent<UITexture>().mainTexture;
	}
	
	void FixedUpdate () {
		//update textures
		if(isNewTextures==true){
			isNewTextures=false;
			//update
			if(isActive==true){
				GetComponent<UITexture>().mainTexture=Tex_on;
			}else{
				GetComponent<UITexture>().mainTexture=Tex_off;
			}
		}
		//deactivate and check again
		isActive=false;
		// Every child needs an A12KeysColliderScr; the key counts as pressed if any one of them
		// is.
		for(int i=0;i<transform.childCount;i++){
			if(transform.GetChild(i).GetComponent<A12KeysColliderScr>().isPressed==true){
				isActive=true;
			}
		}
		
		//update isActive state
		if(isActive!=isActive_old){
			isActive_old=isActive;
			//update
			if(isActive==true){
				GetComponent<UITexture>().mainTexture=Tex_on;
				transform.parent.parent.GetComponent<A12KeysScr>().Play_sound(clip);
			}else{
				GetComponent<UITexture>().mainTexture=Tex_off;
				transform.parent.parent.GetComponent<A12KeysScr>().Stop_sound(clip);
			}
		}
	}
}
