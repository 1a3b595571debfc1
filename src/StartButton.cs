using UnityEngine;

public class StartButton : MonoBehaviour {

	private Color ghost, white;

	// Use this for initialization
	void Start () {
		ghost.a = 0.3f;
		ghost.b = 1;
		ghost.r = 1;
		ghost.g = 1;
		white.a = 1;
		white.b = 1;
		white.r = 1;
		white.g = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress(bool pressed)
	{
		if (pressed) {
			GetComponent<UITexture>().color = ghost; 
			Application.LoadLevel("Scene1");
		}
	}
}
