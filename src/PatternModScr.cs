using UnityEngine;

public class PatternModScr : MonoBehaviour {

	// Use this for initialization
	GameObject Obj_main;
	/// <summary>
	/// Signed offset added to the pattern index, which TableScr wraps within 0..9.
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
			Obj_main.GetComponent<TableScr>().ModPat(V_mod);
		}
	}
}
