/*
 * Each release of a press toggles this key: it either shows KeyPressed and starts the AudioSource,
 * or shows KeyUnPressed and stops it.
 */
using UnityEngine;

public class PLayloops : MonoBehaviour {

	public Texture KeyPressed;
	
	public Texture KeyUnPressed;
	
	/// <summary>
	/// False while stopped, and flips on every release, so the first release starts playback.
	/// </summary>
	bool Check;
	
	
			
	
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	
	void OnPress(bool pressed){		
			if(pressed == false){

					if(Check == false){
					GetComponent<UITexture>().mainTexture = KeyPressed;
					GetComponent<AudioSource>().Play ();
					Check=true;
					}
					else if(Check == true){
						GetComponent<UITexture>().mainTexture = KeyUnPressed;
						GetComponent<AudioSource>().Stop ();
						Check=false;					
					}
					
					}
					
				
			

					
					
		}
}
