using UnityEngine;

public class Play : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The screen stays awake while sequencing without touch input.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		// Back quits from this scene. A press opens scene 1.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown("escape")){
			Application.Quit();
		}
	}

	void OnPress(bool pressed){
		if(pressed){
			Application.LoadLevel(1);
		}
	}
}
