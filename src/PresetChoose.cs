/*
 * Handles a press on one preset button: it asks TableScr to switch line, marks this button
 * selected and the other Preset buttons normal, records the choice and recolors the step lights.
 * Setting lightLedOnce first lets KeyScr repaint the number keys once.
 */
using UnityEngine;

public class PresetChoose : MonoBehaviour {
	public int presetNumber;
	GameObject tableObject;

	// Use this for initialization
	void Start () {
		tableObject = GameObject.Find ("Table");
	}

	// Update is called once per frame
	void Update () {
	}

	public void OnPress(bool pressed){
		if (pressed) {
			//このPresetに変更する
			PresetNumberSave.lightLedOnce = true;
			tableObject.GetComponent<TableScr>().ModLine(presetNumber);

			//選択したボタンは黄色くなる
			gameObject.GetComponent<UISprite>().spriteName="btn_seq-list_selected";

			//他のボタンは白くなる
			for(int i=1;i<=8;i++){
				// Skips this button so it keeps the selected sprite.
				if(gameObject != GameObject.Find ("Preset"+i)){
					GameObject.Find("Preset"+i).GetComponent<UISprite>().spriteName="btn_seq-list_normal";
				}
			}

			//今はどのPresetが歩かれているのを記録する
			PresetNumberSave.choosedPreset = presetNumber;

			//歩いているPresetの色を変更する
			ColorThisLine(presetNumber);
		}
	}

	/// <summary>
	/// The old line comes from PresetNumberSave.preset, which is only updated at the end, so
	/// dimming must come first.
	/// </summary>
	void ColorThisLine(int present){
		//回流れているLineのLedのbrightnessを0にして、色を灰色にする
		GameObject lineNow = GameObject.Find ("Line" + PresetNumberSave.preset);
		for (int i=1; i<=16; i++) {
			// Alpha 0 hides the old line's lights; the new line gets opaque white.
			lineNow.transform.FindChild("Butt" + i).transform.FindChild("LightAll").GetComponent<UISprite> ().color = new Vector4 (0f, 0.5f, 1.0f, 0f);
		}

		//これからどのLineのLedが歩かれる
		GameObject lineNext = GameObject.Find ("Line" + present);
		for (int i=1; i<=16; i++) {
			//光る色
			lineNext.transform.FindChild("Butt" + i).transform.FindChild("LightAll").GetComponent<UISprite> ().spriteName = "btn_seq-dot_hover";
			//光るbrightness
			lineNext.transform.FindChild("Butt" + i).transform.FindChild("LightAll").GetComponent<UISprite> ().color = new Vector4 (1f, 1f, 1f, 1f);
		}

		//今はどのPresetの歩かれているの記録
		PresetNumberSave.preset = presetNumber;
	}
}
