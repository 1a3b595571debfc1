/*
 * Drives one of sixteen number keys: a press tells TableScr to toggle the matching step, then all
 * sixteen key sprites are repainted from the step buttons of the current line. Each instance keeps
 * its own array of that line's sixteen Butt objects and refetches it whenever
 * PresetNumberSave.choosedPreset changes, so every key repeats these lookups.
 */
using UnityEngine;

public class KeyScr : MonoBehaviour {
	public int Num;		//　NumberkeyのNumber
	int V_stat;			// NumberkeyのStatus
	
	GameObject Obj_main;    // Tableを呼び出す
	/// <summary>
	/// Starts at 0, so once choosedPreset holds a line number the first Update sees a difference
	/// and rebuilds the array.
	/// </summary>
	int presetNumber;		// 今はどのPresetが歩かれているのを記録する

	/// <summary>
	/// Step buttons of the shown line, index 0 to 15 for Butt1 to Butt16; LightLed reads their
	/// state.
	/// </summary>
	GameObject[] V_butt = new GameObject[16];
	
	// Use this for initialization
	void Start () {
		Obj_main = GameObject.Find ("Table");
		//先手Lineの初期化
		presetNumber = 0;

		// Start binds Line1, the preset PresetNumberSave sets at start.
		V_butt [0] = GameObject.Find ("Line1").transform.FindChild ("Butt1").gameObject;
		V_butt [1] = GameObject.Find ("Line1").transform.FindChild ("Butt2").gameObject;
		V_butt [2] = GameObject.Find ("Line1").transform.FindChild ("Butt3").gameObject;
		V_butt [3] = GameObject.Find ("Line1").transform.FindChild ("Butt4").gameObject;
		V_butt [4] = GameObject.Find ("Line1").transform.FindChild ("Butt5").gameObject;
		V_butt [5] = GameObject.Find ("Line1").transform.FindChild ("Butt6").gameObject;
		V_butt [6] = GameObject.Find ("Line1").transform.FindChild ("Butt7").gameObject;
		V_butt [7] = GameObject.Find ("Line1").transform.FindChild ("Butt8").gameObject;
		V_butt [8] = GameObject.Find ("Line1").transform.FindChild ("Butt9").gameObject;
		V_butt [9] = GameObject.Find ("Line1").transform.FindChild ("Butt10").gameObject;
		V_butt [10] = GameObject.Find ("Line1").transform.FindChild ("Butt11").gameObject;
		V_butt [11] = GameObject.Find ("Line1").transform.FindChild ("Butt12").gameObject;
		V_butt [12] = GameObject.Find ("Line1").transform.FindChild ("Butt13").gameObject;
		V_butt [13] = GameObject.Find ("Line1").transform.FindChild ("Butt14").gameObject;
		V_butt [14] = GameObject.Find ("Line1").transform.FindChild ("Butt15").gameObject;
		V_butt [15] = GameObject.Find ("Line1").transform.FindChild ("Butt16").gameObject;

		
		LightLed ();

	}
	
	// Update is called once per frame
	void Update () {
		//presetが変わったら、歩いているLineも変わる
		if (presetNumber != PresetNumberSave.choosedPreset) {
			// Lines are named by preset number, so preset 3 reads Line3's Butt1 to Butt16.
			presetNumber = PresetNumberSave.choosedPreset;
			V_butt [0] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt1").gameObject;
			V_butt [1] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt2").gameObject;
			V_butt [2] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt3").gameObject;
			V_butt [3] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt4").gameObject;
			V_butt [4] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt5").gameObject;
			V_butt [5] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt6").gameObject;
			V_butt [6] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt7").gameObject;
			V_butt [7] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt8").gameObject;
			V_butt [8] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt9").gameObject;
			V_butt [9] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt10").gameObject;
			V_butt [10] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt11").gameObject;
			V_butt [11] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt12").gameObject;
			V_butt [12] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt13").gameObject;
			V_butt [13] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt14").gameObject;
			V_butt [14] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt15").gameObject;
			V_butt [15] = GameObject.Find ("Line" + presetNumber).transform.FindChild ("Butt16").gameObject;

			// PresetChoose sets this flag on a preset press; the first key to reach here repaints
			// and clears it, which is enough because LightLed paints all sixteen keys.
			if (PresetNumberSave.lightLedOnce) {
				LightLed ();				//現在Presetが変わっても、歩いているLineのLedは白い色だけ付くようにする
				PresetNumberSave.lightLedOnce = false;
			}
		}
	}
	
	/// <summary>
	/// Num is 1-based while PressKey takes a 0-based index, so key 1 toggles step 0.
	/// </summary>
	public void OnPress (bool pressed){
		if (pressed)
		{
			//スタート鍵のPress
			Obj_main.GetComponent<TableScr>().PressKey(Num-1);
			// Runs after PressKey so the sprites show the step state just changed.
			LightLed ();
		}
	}

	/// <summary>
	/// Paints Key1 to Key16 by name, not only this key: stat 1 gives the selected sprite, any other
	/// value the normal one.
	/// </summary>
	public void LightLed(){
		for (int i=1; i<=16; i++) {		
			// i runs 1 to 16 to match the Key names, hence the i-1 array index.
			if (V_butt[i-1].GetComponent<ButtScr>().GetStat() == 1) {
				GameObject.Find("Key"+i).GetComponent<UISprite>().spriteName="btn_seq-num_selected";
			}
			else{
				GameObject.Find("Key"+i).GetComponent<UISprite>().spriteName="btn_seq-num_normal";
			}
		}
	}
}
