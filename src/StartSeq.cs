using UnityEngine;

public class StartSeq : MonoBehaviour {
	

	GameObject tableObject;


	// Use this for initialization
	void Start () {
		


		tableObject = GameObject.Find("Table");
		tableObject.GetComponent<TableScr>().ModLine(1);

		PresetNumberSave.choosedPreset = 1;


	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
