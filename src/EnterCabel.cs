/*
 * Plugs or unplugs a patch cable for either the sequencer or the piano each time the jack is
 * pressed, using the parent sprite's name as the on/off state. Plugging in sets the matching
 * GLOBAL_VARIABLES flag, saves the channel strip's two hidden label texts, relabels them in red
 * and locks the strip through DeactivateChanel. Unplugging puts the saved texts back, paints them
 * green and unlocks the strip through ActivateChanel. The sequencer uses mixer channel 4 and the
 * piano channel 5; ConnectDMToMixer and PianoPresetBank read the flags each frame to route those
 * sources' volume, pan and pitch.
 */
using UnityEngine;

public class EnterCabel : MonoBehaviour {



	/// <summary>
	/// Picks which cable this jack handles; any value other than 1 or 2 makes OnPress do nothing.
	/// </summary>
	public int cabelCode; // 1 - sequencer
						  // 2 - piano

	string savedLabelSt1;		// Таблица сохранения
	/// <summary>
	/// Channel 5's label texts, saved while the piano cable is plugged in so unplugging can restore
	/// them.
	/// </summary>
	string savedLabelPr1;

	/// <summary>
	/// Channel 4's label texts, saved while the sequencer cable is plugged in.
	/// </summary>
	string savedLabelSt2;		// Таблица сохранения
	string savedLabelPr2;



	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {


	}


	void OnPress(bool pressed)
	{
		
		// Only the press toggles the cable; the release is ignored.
		if(pressed)
		{


			if(cabelCode == 1)
			{


				// The sprite name is the only record of whether this cable is plugged in, so the
				// sprite names and this comparison must stay in step.
				if(transform.parent.GetComponent<UISprite>().spriteName == "seq-off")
				{

					transform.parent.GetComponent<UISprite>().spriteName = "seq-on";

					// ConnectDMToMixer reads this every frame and, while it is true, applies
					// channel 4's controls to the sequencer line clones.
					GLOBAL_VARIABLES.cabelSeqOn = true;




					// The current texts are saved before being overwritten, so the unplug branch
					// can put them back.
					savedLabelPr2 = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().text;

					savedLabelSt2 = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().text;



				                
				    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().text = "SEQ";
					// The colour 235/255, 20/255, 0 is a red shade, applied to both labels while
					// the cable is in.
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().color = new Vector4(235F/255F, 20F/255F, 0, 1);

					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().text = "INP";
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().color = new Vector4(235F/255F, 20F/255F, 0, 1);

				    // Channel 4 is switched off if active and its controls locked while the
				    // sequencer feeds it.
				    DeactivateChanel(4);




				} else {

					transform.parent.GetComponent<UISprite>().spriteName = "seq-off";

					// With the flag false ConnectDMToMixer stops updating the clones, so they keep
					// the last volume, pan and pitch it set.
					GLOBAL_VARIABLES.cabelSeqOn = false;

					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().text = savedLabelPr2;
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().text = savedLabelSt2;
					// Green, 44/255, 1, 0, is applied to both labels on unplug.
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().color = new Vector4(44F/255F, 255F/255F, 0, 1);
					GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().color = new Vector4(44F/255F, 255F/255F, 0, 1);





					ActivateChanel(4);
				}


			}


			// A separate if rather than else-if; cabelCode is fixed per jack, so at most one
			// branch does anything.
			if(cabelCode == 2)
			{

				if(transform.parent.GetComponent<UISprite>().spriteName == "piano-off")
				{
					
					transform.parent.GetComponent<UISprite>().spriteName = "piano-on";
					
					// PianoPresetBank reads this every frame to drive the piano's audio source
					// from channel 5.
					GLOBAL_VARIABLES.cabelPianoOn = true;



					// The piano uses channel 5 and its own pair of saved labels, kept apart from
					// the sequencer's.
					savedLabelPr1 = GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().text;
					
					savedLabelSt1 = GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().text;
					


					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().text = "PIANO";
					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().color = new Vector4(235F/255F, 20F/255F, 0, 1);

					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().text = "INP";
					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().color = new Vector4(235F/255F, 20F/255F, 0, 1);

	
					DeactivateChanel(5);
					


				} else {
					
					transform.parent.GetComponent<UISprite>().spriteName = "piano-off";
					
					GLOBAL_VARIABLES.cabelPianoOn = false;





					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().text = savedLabelPr1;
					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().text = savedLabelSt1;


					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelPr").GetComponent<UILabel>().color = new Vector4(44F/255F, 255F/255F, 0, 1);
					GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("InvisibleLabels/LabelSt").GetComponent<UILabel>().color = new Vector4(44F/255F, 255F/255F, 0, 1);




					ActivateChanel(5);
				}


			}




		}
		
		
	}


	/// <summary>
	/// Builds the strip path from chanelNum; if the button reports the channel active, one press is
	/// simulated through ButtonEngine.OnPress(true), then the button and both arrow colliders are
	/// disabled.
	/// </summary>
	void DeactivateChanel(int chanelNum)
	{




		// Line Anchor N, VerticalSliderB and VerticalSliderB_button must all exist, since Find and
		// FindChild results are used without checks.
		GameObject button =  GameObject.Find("Line Anchor" + chanelNum).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").gameObject;
		
		if(button.GetComponent<ButtonEngine>().chanelActive)
		{
			
			
			button.GetComponent<ButtonEngine>().OnPress(true);
		}
		
		
		
		// Without enabled colliders the UI gets no presses on the button or its arrows.
		button.GetComponent<BoxCollider>().enabled = false;
		button.transform.FindChild("arrow_right").GetComponent<BoxCollider>().enabled = false;
		button.transform.FindChild("arrow_left").GetComponent<BoxCollider>().enabled = false;
		
	}


	/// <summary>
	/// Re-enables only the three colliders; it does not press the button, so a channel switched off
	/// by DeactivateChanel stays off until the user presses it.
	/// </summary>
	void ActivateChanel(int chanelNum)
	{



		
		GameObject button =  GameObject.Find("Line Anchor" + chanelNum).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").gameObject;
		
				
		
		button.GetComponent<BoxCollider>().enabled = true;
		
		button.transform.FindChild("arrow_right").GetComponent<BoxCollider>().enabled = true;
		button.transform.FindChild("arrow_left").GetComponent<BoxCollider>().enabled = true;
		
	}


}
