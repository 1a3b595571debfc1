/*
 * When a press is released, shows the purchase dialog by setting alpha to one on its backdrop,
 * panel, and Buy and Back sprites and labels. HideShadow sets these same widgets back to zero.
 */
using UnityEngine;

public class ShowInappDialog : MonoBehaviour {
	public GameObject BlackScr;
	public GameObject PanelForBuy;
	public GameObject Buy;
	public GameObject Back;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPress(bool pressed)
	{
		if (pressed) {}
		else{
			BlackScr.GetComponent<UISprite>().alpha = 1f;	
			PanelForBuy.GetComponent<UISprite>().alpha = 1f;
			Buy.GetComponent<UISprite>().alpha = 1f;
			Back.GetComponent<UISprite>().alpha = 1f;
			Buy.GetComponent<UILabel>().alpha = 1f;
			Back.GetComponent<UILabel>().alpha = 1f;
		}
	}
}
