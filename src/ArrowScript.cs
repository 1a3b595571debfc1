using UnityEngine;

public class ArrowScript : MonoBehaviour {
		public int arrowCode;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Code 1 steps to the next loop and code 2 to the previous one, on the ButtonEngine of the
	/// parent.
	/// </summary>
	void OnPress(bool pressed){
		if (pressed) {
				if(arrowCode==1){
					transform.parent.GetComponent<ButtonEngine>().NextLoop ();
				}
				if(arrowCode==2){
					transform.parent.GetComponent<ButtonEngine>().PreviousLoop ();
				}
			
		}
	}
}
