/*
 * On press, this clears GOcolletion, but only while buttonActive is true. Start builds opaque grey
 * and white colours and sets buttonActive to false.
 */
using UnityEngine;
using System.Collections;

public class ClearButton : MonoBehaviour {

	private bool buttonActive;
	private ArrayList GOcolletion;
	private Color grey, white;
	void Start () {
		grey.a = 1;
		grey.b = 0.5f;
		grey.r = 0.5f;
		grey.g = 0.5f;

		white.a = 1;
		white.b = 1;
		white.r = 1;
		white.g = 1;

		buttonActive = false;

	
	}
	void Update () {
	
	}

	void OnPress(bool pressed){

		if(buttonActive){
			if(pressed){

				
				GOcolletion.Clear();
			}
		}
	}






}
