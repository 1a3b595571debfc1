using UnityEngine;

public class SoundBase : MonoBehaviour {
	//Presets
	public static int PresetNumber;
	public AudioClip[] Preset1 = new AudioClip[30];
	public AudioClip[] Preset2 = new AudioClip[30];
	
	
	// Use this for initialization
	void Start () {
		PresetNumber = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
