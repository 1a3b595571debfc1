/*
 * When a press is released, hides the purchase dialog by setting the alpha of its backdrop, panel,
 * and Buy and Back sprites and labels to zero. Presses themselves do nothing.
 */
using UnityEngine;

public class HideShadow : MonoBehaviour {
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
		else
		{
		BlackScr.GetComponent<UISprite>().alpha = 0f;
		PanelForBuy.GetComponent<UISprite>().alpha = 0f;
		Buy.GetComponent<UISprite>().alpha = 0f;
		Back.GetComponent<UISprite>().alpha = 0f;
		Buy.GetComponent<UILabel>().alpha = 0f;
		Back.GetComponent<UILabel>().alpha = 0f;
		
		}
	}
}
