/*
 * Recomputes a global volume every frame from a slider and the mute toggle, and can rescale this
 * object's start position to the background size; Escape loads scene 0.
 */
using UnityEngine;

public class GlobalVolumeScript : MonoBehaviour {
	public GameObject Obj_slider;
	public GameObject Obj_mute;
	public GameObject Obj_bg;
	public Texture MuteOnTexture;
	public Texture MuteOffTexture;
	public bool isXFixed;
	public bool isYFixed;
	
	public float Volume = 1f;
	bool Mute;

	float V_x;
	float V_y;

	// Use this for initialization
	void Start () {
		V_x = transform.localPosition.x;
		V_y = transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
		//Whether or not the Slider can be moved.
		if(isXFixed){
			// Scales the starting x by background width over 1080, so x 100 at width 540 becomes
			// 50.
			transform.localPosition = new Vector3(V_x * (Obj_bg.GetComponent<UITexture>().width / 1080f), transform.localPosition.y, transform.localPosition.z);
		}
		if(isYFixed){
			transform.localPosition = new Vector3(transform.localPosition.x, V_y * (Obj_bg.GetComponent<UITexture>().height / 720f), transform.localPosition.z);
		}
		
		Scr_GlobalVolume_update ();
		
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown("escape")){
			Application.LoadLevel(0);
		}
	}

	/*GlobalVolume's动作*/
	void Scr_GlobalVolume_update(){
		// Curves the slider value: 0.5 gives 0.5^2.72, about 0.15, so low settings are quieter.
		Volume = Mathf.Pow (Obj_slider.GetComponent<UISlider> ().value,2.72f);
		Mute = Obj_mute.GetComponent<GlobalVolumeMuteScript> ().V_mute;
		
		// V_mute false means silenced and overrides the slider.
		if (!Mute) {
			Volume = 0f;
		}
	}
}
