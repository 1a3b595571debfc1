using UnityEngine;

public class Back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is also the Android back key. GetKey stays true every frame the key is held.
		if(Input.GetKey(KeyCode.Escape)){
			Application.Quit();
		}
	
	}
}
