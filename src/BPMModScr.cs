using UnityEngine;

public class BPMModScr : MonoBehaviour {

	// Use this for initialization
	GameObject Obj_main;
	/// <summary>
	/// Signed amount added per press; TableScr clamps the result to 40..180.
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
			Obj_main.GetComponent<TableScr>().ModBpm(V_mod);
		}
	}
}
