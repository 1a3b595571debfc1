using UnityEngine;

public class LineModScr : MonoBehaviour {

	// Use this for initialization
	GameObject Obj_main;
	/// <summary>
	/// Passed as is to ModLine, so it replaces the selected line instead of shifting it.
	/// </summary>
	public int V_mod;
	void Start () {
		Obj_main = GameObject.Find("Table");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnPress(bool pressed)
	{
		if (pressed == true)
		{
			Obj_main.GetComponent<TableScr>().ModLine(V_mod);
		}
	}
}
