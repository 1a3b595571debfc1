using UnityEngine;

public class SetAnchorNULL : MonoBehaviour {
	private GameObject BACKGROUND;
	
	// Use this for initialization
	void Start () {
		BACKGROUND = GameObject.Find("BG_texture");
		this.gameObject.GetComponent<UISprite>().width = BACKGROUND.GetComponent<UITexture>().width;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
