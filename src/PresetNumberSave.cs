using UnityEngine;

public class PresetNumberSave : MonoBehaviour {
	/// <summary>
	/// preset is the line whose LEDs are lit. choosedPreset is the line KeyScr follows. Both are
	/// static and shared across all scripts.
	/// </summary>
	public static int preset;
	public static int choosedPreset;
	public static bool lightLedOnce;
	// Use this for initialization
	void Start () {
		preset = 1;
		choosedPreset = 1;
		lightLedOnce = false;

		//灰色と光るLedを回点測る
		GameObject lineNow = GameObject.Find ("Line" + 1);
		for (int i=1; i<=16; i++) {
			// Line1 starts in play with its LEDs at half alpha.
			lineNow.transform.FindChild("Butt" + i).transform.FindChild("LightAll").GetComponent<UISprite> ().color = new Vector4 (0f, 0.5f, 1.0f, 0.5f);
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
