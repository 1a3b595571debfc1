using UnityEngine;

/// <summary>
/// NewPreset is static, so all instances share one flag. Each press down flips it, and every Start
/// clears it.
/// </summary>
public class ChangeSamplePack : MonoBehaviour {
	
	///change sample pack or not when press on collider
	public static bool NewPreset;
	
	void Start () {
		NewPreset=false;
	}

	void Update () {
	
	}

	///press
	void OnPress(bool pressed){
		if(pressed==true){
			//start new sample pack loading
			if(NewPreset==false){
				NewPreset=true;
			//stop new sample pack loading
			}else{
				NewPreset=false;
			}
		}	
	}
}
