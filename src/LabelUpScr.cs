/*
 * On start, caches the scene object named "Table" for this component.
 */
using UnityEngine;

public class LabelUpScr : MonoBehaviour {

	// Use this for initialization
	GameObject Obj_main;
	public GameObject Obj_donor;
	public int par;

	void Start () {
		Obj_main = GameObject.Find("Table");
	}
}
