/*
 * Sets the Banner widget's top anchor offset from the UI root height when hasBanner is true at
 * Awake.
 */
using UnityEngine;

public class Banner: MonoBehaviour {
	const float factor = 0.15625f;		// 160 / 1024, this is for the factor
	public static bool hasBanner=false;			//if true, the Banner exists.

	void Awake(){
		if(hasBanner)
			EnableBanner ();
	}

	public static void EnableBanner(){
		float uiHeight = GameObject.Find ("UI Root").GetComponent<UIRoot>().manualHeight;
		float height;
		
		// Portrait example: 720 × 480 / 800 = 432, and (int)(432 × 0.15625) gives 67.
		if (Screen.width > Screen.height)
			height = uiHeight;
		else
			height = uiHeight * Screen.width / Screen.height;
		
		GameObject.Find ("Banner").GetComponent<UIWidget>().topAnchor.absolute = (int)(height * factor);
	}
}
