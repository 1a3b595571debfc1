using UnityEngine;

public class RotateKnob : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Turns one degree per frame about z, so the spin speed follows the frame rate.
	transform.Rotate(0f,0f,-1f);
	}
}
