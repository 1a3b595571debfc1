/*
 * When pressed, this button steps the ListWithOneActiveElem on its parent back when ArrowCode is 1
 * and forward when it is 2. Any other code does nothing.
 */
using UnityEngine;

public class ArrowsForFX : MonoBehaviour {
	public int ArrowCode;
	// Use this for initialization
	void Start () {
	
	}
	void Update () {
	
	}

	void OnPress(bool pressed){
		if(pressed){
			if(ArrowCode == 1){transform.parent.GetComponent<ListWithOneActiveElem>().SwitchToPrevElement();}
			if(ArrowCode == 2){transform.parent.GetComponent<ListWithOneActiveElem>().SwitchToNextElement();}		           
		}

	}

}
