/*
 * Hides nine Oneshot sprites and the LabelBack label at start by dropping them to depth -4 with
 * the sprites fully transparent; a press lifts them above BG_texture at full opacity.
 */
using UnityEngine;

public class OneShotChanger : MonoBehaviour {
	GameObject background;

	Color invisible;
	Color white;
	// Use this for initialization
	void Start () {
		// Color fields start at zero, so every channel is set; invisible differs from white only
		// in alpha.
		invisible.a = 0f;
		invisible.b=1f;
		invisible.r=1f;
		invisible.g=1f;
		white.a=1f;
		white.b=1f;
		white.r=1f;
		white.g=1f;

		for(int i=1;i<=9;i++){
			GameObject.Find("Oneshot"+i).GetComponent<UISprite>().depth=-4;
			GameObject.Find("Oneshot"+i).GetComponent<UISprite>().color=invisible;
		}

		GameObject.Find("LabelBack").GetComponent<UILabel>().depth=-4;

		background = GameObject.Find("BG_texture");
	}

	// Update is called once per frame
	void Update () {
	}

	void OnPress(bool pressed){
		if(pressed){
			background.GetComponent<UITexture>().depth=5;
			for(int i=1;i<=9;i++){
				GameObject.Find("Oneshot"+i).GetComponent<UISprite>().depth=6;
				GameObject.Find("Oneshot"+i).GetComponent<UISprite>().color=white;
			}
			GameObject.Find("LabelBack").GetComponent<UILabel>().depth=7;
		}
	}
}
