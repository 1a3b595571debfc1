using UnityEngine;

public class InputHandlerLight : MonoBehaviour {



	public KeyCode[] hotkeys;
	
	public GameObject[] keysTargets;




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if( Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
