/*
 * Keeps three on-screen faders bound to one of five audio effects at a time. It stores every
 * effect's three fader values in a 5x3 grid, so each effect keeps its settings while another one
 * is shown. The two switch methods, called from outside, move the selection, recolor the labels
 * and arrows, and raise a flag. The next Update then loads the new effect's stored row into the
 * faders. After that it copies the fader values back into the grid every frame and on into the
 * matching EffectRack fields.
 */
using UnityEngine;

public class ListWithOneActiveElem : MonoBehaviour {
	/// <summary>
	/// This number is 1-based and ranges from 1 to 5: delay, reverb, EQ, compressor, distortion.
	/// The row index into EffectValues is FX_Number - 1.
	/// </summary>
	private int FX_Number;
	/// <summary>
	/// Set by the switch methods and cleared by Update once it has pushed the newly selected row
	/// into the faders.
	/// </summary>
	private bool RememberValuesOfFX;
	public Color Active;
	public Color Inactive;
	public GameObject[] ListOfGameObject;
	public GameObject ArrowPrev;
	public GameObject ArrowNext;
	public GameObject GO_WithEffectRack;
	public GameObject Fader1;
	public GameObject Fader2;
	public GameObject Fader3;
	/// <summary>
	/// Rows are indexed by FX_Number - 1; the three columns belong to Fader1, Fader2 and Fader3 in
	/// that order.
	/// </summary>
	private float[,] EffectValues;

	void Start () {
		// Starts on the third effect, whose row is never zeroed below and so keeps 0.5 on all
		// three faders.
		FX_Number = 3;
		EffectValues = new float[5,3];

		for (int i = 0; i <= 4; i++) {
			for (int j = 0; j <= 2; j++) EffectValues [i, j] = 0.5f;
		}
		//start values
		EffectValues [0, 0] = 0; //delay delay top
		EffectValues [0, 1] = 0; //delay decay mid
		EffectValues [0, 2] = 0; //delay mix bottom
		EffectValues [1, 2] = 0; //reverb mix bottom
		EffectValues [4, 1] = 0; //distortion gain mid
	}

	void Update () {
		// Restoring must come before the read-back below; otherwise the faders, still at the
		// previous effect's positions, would overwrite the new effect's stored row.
		if (RememberValuesOfFX == true) {
			Fader1.GetComponent<UIFader> ().value = EffectValues [FX_Number - 1, 0];
			Fader2.GetComponent<UIFader> ().value = EffectValues [FX_Number - 1, 1];
			Fader3.GetComponent<UIFader> ().value = EffectValues [FX_Number - 1, 2];
			RememberValuesOfFX = false;
		}
		EffectValues [FX_Number - 1, 0] = Fader1.GetComponent<UIFader> ().value;
		EffectValues [FX_Number - 1, 1] = Fader2.GetComponent<UIFader> ().value;
		EffectValues [FX_Number - 1, 2] = Fader3.GetComponent<UIFader> ().value;
		switch (FX_Number) {
		case 1:
			GO_WithEffectRack.GetComponent<EffectRack> ().del_delay = Fader1.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().del_decay = Fader2.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().del_mix = Fader3.GetComponent<UIFader>().value;
			break;
		case 2:
			// Reverb forwards only faders 2 and 3; fader 1's value is still kept in the grid but
			// sent nowhere.
			GO_WithEffectRack.GetComponent<EffectRack> ().rev_decay = Fader2.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().rev_mix = Fader3.GetComponent<UIFader>().value;
			break;
		case 3:
			GO_WithEffectRack.GetComponent<EffectRack> ().eq_low = Fader1.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().eq_mid = Fader2.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().eq_high = Fader3.GetComponent<UIFader>().value;
			break;
		case 4:
			GO_WithEffectRack.GetComponent<EffectRack> ().com_thresh = Fader1.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().com_rate = Fader2.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().com_gain = Fader3.GetComponent<UIFader>().value;
			break;
		case 5:
			GO_WithEffectRack.GetComponent<EffectRack> ().dist_level = Fader1.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().dist_gain = Fader2.GetComponent<UIFader>().value;
			GO_WithEffectRack.GetComponent<EffectRack> ().dist_tone = Fader3.GetComponent<UIFader>().value;
			break;
		}
	}

	/// <summary>
	/// Does nothing on the last effect. Example from 3: all labels go Inactive, FX_Number becomes 4
	/// and label index 3 turns Active. ArrowNext stays opaque because 4 is not 5, and the flag
	/// makes the next Update load row 3 into the faders. ListOfGameObject needs at least five
	/// entries.
	/// </summary>
	public void SwitchToNextElement() {
		if (FX_Number < 5) {
			for (int i = 1; i <= ListOfGameObject.Length; i++) {
				ListOfGameObject [i - 1].GetComponent<UILabel> ().color = Inactive;
			}
			FX_Number = FX_Number + 1;
			ListOfGameObject [FX_Number - 1].GetComponent<UILabel> ().color = Active;
			if (FX_Number == 5) {
				// Alpha 0.4 dims the arrow that has no further effect in its direction, while the
				// opposite arrow is made fully opaque.
				ArrowNext.GetComponent<UISprite> ().color = new Vector4 (1, 1, 1, 0.4f);
			} else {
				ArrowNext.GetComponent<UISprite> ().color = new Vector4 (1, 1, 1, 1);
			}
			ArrowPrev.GetComponent<UISprite> ().color = new Vector4 (1, 1, 1, 1);
			RememberValuesOfFX = true;
		}
	}

	/// <summary>
	/// Mirrors SwitchToNextElement: it is ignored at the first effect and dims ArrowPrev on
	/// reaching it.
	/// </summary>
	public void SwitchToPrevElement() {
		if (FX_Number > 1) {
			for (int i = 1; i <= ListOfGameObject.Length; i++) {
				ListOfGameObject [i - 1].GetComponent<UILabel> ().color = Inactive;
			}
			FX_Number = FX_Number - 1;
			ListOfGameObject [FX_Number - 1].GetComponent<UILabel> ().color = Active;
			if (FX_Number == 1) {
				ArrowPrev.GetComponent<UISprite> ().color = new Vector4 (1, 1, 1, 0.4f);
			} else {
				ArrowPrev.GetComponent<UISprite> ().color = new Vector4 (1, 1, 1, 1);
			}
			ArrowNext.GetComponent<UISprite> ().color = new Vector4 (1, 1, 1, 1);
			RememberValuesOfFX = true;
		}
	}
}
