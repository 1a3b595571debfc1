using UnityEngine;

/// <summary>
/// This class holds no state and does nothing in Start.
/// </summary>
public class Loop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
}
