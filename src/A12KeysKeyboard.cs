/*
 * Turns presses of one or two bound keys into OnPress messages sent to the child named
 * 12Keys_key_collider1: true on key down, false on key up. isPressed limits each hold to one down
 * and one up message. A V_key2 of None means only V_key is watched.
 */
using UnityEngine;

public class A12KeysKeyboard : MonoBehaviour {
	///keyboard's codes
	public KeyCode V_key;
	public KeyCode V_key2;
	///is pressed?
	private bool isPressed;

	void Start () {
	
	}

	void Update () {
		//single key
		if(V_key2==KeyCode.None){
			
			if(isPressed==true){
				if(Input.GetKeyUp(V_key)==true){
					transform.FindChild("12Keys_key_collider1").gameObject.SendMessage("OnPress",false,SendMessageOptions.DontRequireReceiver);
					isPressed=false;
				}
			}else{
				if(Input.GetKeyDown(V_key)==true){
					transform.FindChild("12Keys_key_collider1").gameObject.SendMessage("OnPress",true,SendMessageOptions.DontRequireReceiver);
					isPressed=true;
				}
			}
			
			
		}else{
			
			if(isPressed==true){
				// With two bindings, letting go of either key sends the release, even if the other
				// key is still held.
				if(Input.GetKeyUp(V_key)==true || Input.GetKeyUp(V_key2)==true){
					transform.FindChild("12Keys_key_collider1").gameObject.SendMessage("OnPress",false,SendMessageOptions.DontRequireReceiver);
					isPressed=false;
				}
			}else{
				if(Input.GetKeyDown(V_key)==true || Input.GetKeyDown(V_key2)==true){
					transform.FindChild("12Keys_key_collider1").gameObject.SendMessage("OnPress",true,SendMessageOptions.DontRequireReceiver);
					isPressed=true;
				}
			}
		}
	}
}
