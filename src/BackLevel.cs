using UnityEngine;

public class BackLevel : MonoBehaviour {

	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetKey fires every frame while held, so LoadLevel can be called repeatedly.
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("StartMenu");
		}


		
	}
	

}
