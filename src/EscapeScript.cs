using UnityEngine;

public class EscapeScript : MonoBehaviour {
	public int SceneNum;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is the Android back key. Both forms of the key check are accepted.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown("escape")){
			// SceneNum is a build index.
			Application.LoadLevel(SceneNum);
		}
	}
}
