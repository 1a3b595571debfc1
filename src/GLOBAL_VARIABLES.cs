using UnityEngine;


public class GLOBAL_VARIABLES : MonoBehaviour {

	public static float alphaValue;
	public static float deltaAlpha;
	public static float timer;
	public static bool timerActive;

	public static int sceneCode; // 1 - Piano, 2 - Mixer, 3 - DM

	public static bool cabelPianoOn;
	public static bool cabelSeqOn;


	// Use this for initialization
	void Start () {

		sceneCode = 1;

		alphaValue = 0;
		deltaAlpha = 0.1f;
		timer = 0;
		timerActive = false;

		cabelPianoOn 	  = false;
		cabelSeqOn 		  = false;
	
	}
	
	// Update is called once per frame
	void Update () {

		
	}
}
