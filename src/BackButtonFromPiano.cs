using UnityEngine;

public class BackButtonFromPiano : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Goes to the start menu on press-down, without waiting for release.
	/// </summary>
	void OnPress(bool pressed){
		if(pressed){
			Application.LoadLevel("StartMenu");
		}
	}
}
