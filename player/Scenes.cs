// The host's part: the three scenes, built in code from what the scripts look up (no scene files),
// with inspector values and placeholder assets: textures and sprites named after their role, clips
// made with AudioClip.Create holding a short tone.
using System;
using UnityEngine;

/// <summary>
/// Each scene builder creates its objects under a new "UI Root", and the names given here are the
/// ones the scripts and the text commands look up.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("StartMenu", StartMenu);
		Engine.AddScene("Scene1", Scene1);
		Engine.AddScene("Dialogs", Dialogs);
		// The scenes are added before LoadNow(0), which loads by index as "load 0" would.
		Engine.LoadNow(0);
	}

	static GameObject Go(string name, GameObject parent, params Type[] components)
	{
		GameObject g = new GameObject(name);
		// A null parent leaves the object at the top of the scene, as Root relies on.
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>
	/// When the component is missing, the member access that follows each call here fails.
	/// </summary>
	static T Get<T>(GameObject g) { return g.GetComponent<T>(); }

	/// <summary>
	/// These textures carry only a name, so Show prints the role name wherever a texture field is
	/// set.
	/// </summary>
	static Texture Tex(string name) { return new Texture { name = name }; }

	static Sprite Sprite(string name) { return new Sprite { name = name }; }

	public static AudioClip Tone(string name, float hz, float seconds)
	{
		// At 48000 samples per second, 0.5 s becomes 24000 samples and 0.15 s becomes 7200; the
		// cast truncates any fraction.
		int length = (int)(48000 * seconds);
		float[] data = new float[length];
		// A sine at half amplitude: sample i has phase 2π·hz·i/48000, so 110 Hz over 24000 samples
		// makes 55 full cycles.
		for (int i = 0; i < length; i++) data[i] = 0.5f * Mathf.Sin(2 * Mathf.PI * hz * i / 48000f);
		// The clip is mono, not streamed, and has the same length and rate as the data written at
		// offset 0, so SetData fills it exactly.
		AudioClip clip = AudioClip.Create(name, length, 1, 48000, false);
		clip.SetData(data, 0);
		return clip;
	}

	static GameObject Root()
	{
		GameObject root = Go("UI Root", null, typeof(UIRoot));
		// A manual height of 720 fits the 1280 by 720 background built in StartMenu.
		Get<UIRoot>(root).manualHeight = 720;
		return root;
	}

	static void StartMenu()
	{
		GameObject root = Root();
		root.AddComponent<Back>();
		root.AddComponent<InputHandlerLight>();
		root.AddComponent<Localization>();
		// The build settings live on the root next to the scene-wide scripts, with a multilingual
		// setting and the banner switched on.
		BuidSettings settings = root.AddComponent<BuidSettings>();
		settings.language = BuidSettings.LanguageSettings.Multilang;
		settings.banner = true;
		Go("Banner", root, typeof(UIWidget), typeof(Banner));
		UIWidget background = Get<UIWidget>(Go("background", root, typeof(UIWidget)));
		background.width = 1280;
		background.height = 720;
		// TopBar's detector is told a banner exists, consistent with settings.banner above.
		Get<BannerDetector>(Go("TopBar", root, typeof(UIWidget), typeof(BannerDetector))).hasBanner = true;
		// Play and StartButton get BoxColliders so tap and press reach them, because Press refuses
		// objects without an enabled collider.
		Go("Play", root, typeof(UISprite), typeof(BoxCollider), typeof(Play));
		Get<UITexture>(Go("StartButton", root, typeof(UITexture), typeof(BoxCollider), typeof(StartButton))).mainTexture = Tex("start");
	}

	static void Dialogs()
	{
		GameObject root = Root();
		root.AddComponent<BackButton>();

		// Dialog builds and deactivates each popup, so all four start hidden; the script's fields
		// are wired here because Dialog only knows the types.
		GameObject exit = Dialog(root, "ExitPopup", typeof(UIExitPopup), typeof(UISprite));
		UIExitPopup popup = Get<UIExitPopup>(exit);
		popup.mYes = Get<UIButton>(Go("Yes", exit, typeof(UIButton), typeof(BoxCollider)));
		popup.mNo = Get<UIButton>(Go("No", exit, typeof(UIButton), typeof(BoxCollider)));
		popup.mShowOffer = Get<UIToggle>(Go("ShowOffer", exit, typeof(UIToggle), typeof(BoxCollider)));
		// The background child is made inside Dialog and found here by the name "Background"; if
		// that name changes, these lookups return null and the .gameObject access fails.
		popup.mBackgroud = Get<UIButton>(exit.transform.Find("Background").gameObject);

		GameObject module = Dialog(root, "ModuleDialog", typeof(UIModuleDialog), typeof(UITexture));
		UIModuleDialog modules = Get<UIModuleDialog>(module);
		modules.mButtons = new UIButton[3];
		// Buttons Module1 to Module3 fill mButtons slots 0 to 2 in order.
		for (int i = 0; i < 3; i++) modules.mButtons[i] = Get<UIButton>(Go("Module" + (i + 1), module, typeof(UIButton), typeof(BoxCollider)));
		modules.mCancel = Get<UIButton>(Go("Cancel", module, typeof(UIButton), typeof(BoxCollider)));
		modules.mBackgroud = Get<UIButton>(module.transform.Find("Background").gameObject);

		GameObject update = Dialog(root, "UpdatePopup", typeof(UIUpdatePopup), typeof(UISprite));
		UIUpdatePopup updater = Get<UIUpdatePopup>(update);
		updater.mMessage = Get<UILabel>(Go("Message", update, typeof(UILabel)));
		// Spinner returns the rotation tween on the new Progress child, which becomes the popup's
		// progress field.
		updater.progress = Spinner(update);
		updater.mBackgroud = Get<UIButton>(update.transform.Find("Background").gameObject);

		GameObject loading = Dialog(root, "LoadingProgress", typeof(UILoadingProgress), typeof(UISprite));
		UILoadingProgress progress = Get<UILoadingProgress>(loading);
		progress.progress = Spinner(loading);
		progress.mBackgroud = Get<UIButton>(loading.transform.Find("Background").gameObject);
	}

	static GameObject Dialog(GameObject root, string name, Type script, Type background)
	{
		// The scale tween runs from zero to full size in 0.2 seconds.
		GameObject dialog = Go(name, root, typeof(TweenScale), script);
		TweenScale tween = Get<TweenScale>(dialog);
		tween.from = Vector3.zero;
		tween.to = Vector3.one;
		tween.duration = 0.2f;
		// The background carries a button, a collider and the given widget type; Get<UIWidget>
		// finds that UISprite or UITexture and tints it black at half opacity.
		Get<UIWidget>(Go("Background", dialog, typeof(UIButton), typeof(BoxCollider), background)).color = new Color(0, 0, 0, 0.5f);
		// Deactivating after every child is added hides the whole subtree while leaving it built.
		dialog.SetActive(false);
		return dialog;
	}

	static TweenRotation Spinner(GameObject dialog)
	{
		TweenRotation spin = Get<TweenRotation>(Go("Progress", dialog, typeof(UISprite), typeof(TweenRotation)));
		// The target is a full turn backwards about the z axis.
		spin.to = new Vector3(0, 0, -360);
		return spin;
	}

	static void Scene1()
	{
		GameObject root = Root();
		root.AddComponent<BackLevel>();
		root.AddComponent<EscapeScript>().SceneNum = 0;
		root.AddComponent<GLOBAL_VARIABLES>();
		root.AddComponent<TimerLenght>();
		root.AddComponent<ConnectDMToMixer>();
		// BG_texture is created before Sequencer runs, because Sequencer finds it by name for
		// GlobalVolumeScript.Obj_bg.
		UITexture bg = Get<UITexture>(Go("BG_texture", root, typeof(UITexture)));
		bg.width = 1200;
		bg.height = 720;
		bg.mainTexture = Tex("background");
		Get<UITexture>(Go("MainBack", root, typeof(UITexture))).mainTexture = Tex("main-back");

		// The order matters: Sequencer must precede Pads, which finds GlobalVolume, and both Mixer
		// and Sequencer must precede the PanelFX wiring below.
		Navigation(root);
		Mixer(root);
		Piano(root);
		Sequencer(root);
		Pads(root);
		Purchase(root);
		Controls(root);
		// This links the mixer's FX list to the sequencer's effect bus; both objects are found by
		// name and exist only after the builders above have run.
		Get<ListWithOneActiveElem>(GameObject.Find("PanelFX")).GO_WithEffectRack = GameObject.Find("MixerForSeq");
	}

	static void Navigation(GameObject root)
	{
		Go("ButtonToAllElements", root, typeof(UISprite), typeof(BoxCollider), typeof(CommonTweenScale)).GetComponent<CommonTweenScale>().sceneCode = 1;
		string[] colliders = { "MixerPanelCollider", "PianoPanelCollider", "DMCollider" };
		for (int i = 0; i < 3; i++)
		{
			// Codes run 1 to 3 in the order mixer, piano and drum machine, for both the panel
			// colliders and Instrument1 to Instrument3.
			Get<BackToElementWindow>(Go(colliders[i], root, typeof(UISprite), typeof(BoxCollider), typeof(BackToElementWindow))).elementCode = i + 1;
			Get<ChangeInstrument>(Go("Instrument" + (i + 1), root, typeof(BoxCollider), typeof(ChangeInstrument))).instrumentCode = i + 1;
		}
		Go("NextPanel", root, typeof(UISprite), typeof(BoxCollider), typeof(GoToPianoScene));
		Go("PrevPanel", root, typeof(UISprite), typeof(BoxCollider), typeof(GoToMixerScene));
	}

	/// <summary>A panel that CommonTweenScale minimizes: its tweens wait, disabled, until it plays them.</summary>
	static GameObject TweenedPanel(string name, GameObject root, Vector3 overview, params Type[] widgets)
	{
		GameObject panel = Go(name, root, widgets);
		// The minimized state is 0.3 scale at the panel's own overview spot: the mixer at (0,
		// -100), the piano at (400, -100) and the drum machine at (-400, -80).
		panel.AddComponent<TweenScale>().to = new Vector3(0.3f, 0.3f, 1);
		panel.AddComponent<TweenPosition>().to = overview;
		Get<TweenScale>(panel).enabled = false;
		Get<TweenPosition>(panel).enabled = false;
		return panel;
	}

	static void Mixer(GameObject root)
	{
		// The mixer panel carries the plain name "Panel".
		GameObject panel = TweenedPanel("Panel", root, new Vector3(0, -100, 0), typeof(UIPanel), typeof(UITexture));
		Get<UITexture>(panel).mainTexture = Tex("mixer-panel");
		GameObject bases = Go("SOUND_BASE", panel, typeof(SoundBase));
		SoundBase sounds = Get<SoundBase>(bases);
		for (int i = 0; i < 30; i++)
		{
			// There are thirty loops per pack, 10 Hz apart: pack 1 runs from 110 to 400 Hz, and
			// pack 2 sits 5 Hz higher, from 115 to 405 Hz.
			sounds.Preset1[i] = Tone("pack1-loop" + (i + 1), 110 + 10 * i, 0.5f);
			sounds.Preset2[i] = Tone("pack2-loop" + (i + 1), 115 + 10 * i, 0.5f);
		}
		GameObject anchor = Go("ChanelAnchor", panel, typeof(UIWidget), typeof(ReplaceMixerChanels));
		Get<UIWidget>(anchor).width = 1000;
		string[] labelPr = { "BASS 1", "DRUM 2", "BASS 1", "DRUM 2", "BASS 1" };
		string[] labelSt = { "DNB", "DNB", "DUBS", "DUBS", "TRAP" };
		for (int n = 1; n <= 5; n++)
		{
			GameObject line = Go("Line Anchor" + n, anchor, typeof(UIWidget));
			GameObject slider = Go("VerticalSliderB", line);
			GameObject button = Go("VerticalSliderB_button", slider, typeof(AudioSource), typeof(BoxCollider), typeof(ButtonEngine));
			ButtonEngine engine = Get<ButtonEngine>(button);
			engine.chanelNumber = n;
			// loopNumber = 5n - 4 starts the channels at loops 1, 6, 11, 16 and 21.
			engine.loopNumber = 5 * n - 4;
			// ButtonEngine must declare public fields l1 to l30, because GetField returns null for
			// any missing name; every channel gets pack 1.
			for (int i = 0; i < 30; i++) typeof(ButtonEngine).GetField("l" + (i + 1)).SetValue(engine, sounds.Preset1[i]);
			Get<AudioSource>(button).loop = true;
			Get<UIFader>(Go("Pan", button, typeof(BoxCollider), typeof(UIFader))).value = 0.5f;
			Get<UIFader>(Go("Pitch", button, typeof(BoxCollider), typeof(UIFader))).value = 0.5f;
			GameObject labels = Go("InvisibleLabels", button, typeof(UIWidget));
			// Zero alpha on the parent widget hides both labels while keeping them active, with
			// texts alternating BASS 1 and DRUM 2 over the styles DNB, DNB, DUBS, DUBS, TRAP.
			Get<UIWidget>(labels).alpha = 0;
			Get<UILabel>(Go("LabelPr", labels, typeof(UILabel))).text = labelPr[n - 1];
			Get<UILabel>(Go("LabelSt", labels, typeof(UILabel))).text = labelSt[n - 1];
			Go("OnButton", button, typeof(UIWidget));
			Get<ArrowScript>(Go("arrow_right", button, typeof(BoxCollider), typeof(ArrowScript))).arrowCode = 1;
			Get<ArrowScript>(Go("arrow_left", button, typeof(BoxCollider), typeof(ArrowScript))).arrowCode = 2;
			// The slider starts at 0.8, and its default_value and own slider reference also point
			// to 0.8, so a reset returns it to where it began.
			GameObject volume = Go("VerticalSliderB_slider", slider, typeof(UISlider), typeof(BoxCollider), typeof(UISliderDefaultPosition));
			Get<UISlider>(volume).value = 0.8f;
			Get<UISliderDefaultPosition>(volume).slider = Get<UISlider>(volume);
			Get<UISliderDefaultPosition>(volume).default_value = 0.8f;
			Go("Mute" + n, line, typeof(UISprite), typeof(BoxCollider), typeof(MuteButtons));
			Go("Solo" + n, line, typeof(UISprite), typeof(BoxCollider), typeof(SoloButton));
		}
		Get<UISlider>(Go("MasterVolume", panel, typeof(UISlider), typeof(BoxCollider))).value = 1;
		Go("SamplePack", panel, typeof(BoxCollider), typeof(ChangeSamplePack));
		Get<PanelFXCallScript>(Go("FXButton", panel, typeof(BoxCollider), typeof(PanelFXCallScript))).buttonCode = 1;
		// FXButton has code 1 and the back button code 2; the back button starts invisible through
		// zero alpha.
		GameObject back = Go("PanelFXButtonBack", panel, typeof(UISprite), typeof(BoxCollider), typeof(PanelFXCallScript));
		Get<PanelFXCallScript>(back).buttonCode = 2;
		Get<UISprite>(back).alpha = 0;
		Get<UISprite>(Go("Shadow", panel, typeof(UISprite))).alpha = 0;

		// PanelFX is hidden through alpha rather than deactivated, so the GameObject.Find at the
		// end of Scene1 still reaches it.
		GameObject fx = Go("PanelFX", panel, typeof(UISprite), typeof(ListWithOneActiveElem));
		Get<UISprite>(fx).alpha = 0;
		ListWithOneActiveElem list = Get<ListWithOneActiveElem>(fx);
		list.Active = new Color(1, 0.8f, 0, 1);
		list.Inactive = Color.white;
		string[] names = { "FXDelay", "FXReverb", "FXEQ", "FXComp", "FXDist" };
		list.ListOfGameObject = new GameObject[5];
		for (int i = 0; i < 5; i++) list.ListOfGameObject[i] = Go(names[i], fx, typeof(UILabel));
		// Only FXEQ, at index 2, starts in the Active color; the other labels keep their default.
		Get<UILabel>(list.ListOfGameObject[2]).color = list.Active;
		list.ArrowPrev = Go("ArrowPrev", fx, typeof(UISprite), typeof(BoxCollider), typeof(ArrowsForFX));
		list.ArrowNext = Go("ArrowNext", fx, typeof(UISprite), typeof(BoxCollider), typeof(ArrowsForFX));
		// Code 1 marks the previous arrow and code 2 the next one.
		Get<ArrowsForFX>(list.ArrowPrev).ArrowCode = 1;
		Get<ArrowsForFX>(list.ArrowNext).ArrowCode = 2;
		list.Fader1 = Go("Fader1", fx, typeof(BoxCollider), typeof(UIFader));
		list.Fader2 = Go("Fader2", fx, typeof(BoxCollider), typeof(UIFader));
		list.Fader3 = Go("Fader3", fx, typeof(BoxCollider), typeof(UIFader));
		// All three effect faders start centered at 0.5.
		foreach (GameObject fader in new[] { list.Fader1, list.Fader2, list.Fader3 }) Get<UIFader>(fader).value = 0.5f;

		string[] cables = { "CableToSeq", "seq-off", "CableToPiano", "piano-off" };
		// The array holds cable and sprite pairs, read at 2i and 2i+1: CableToSeq with seq-off,
		// then CableToPiano with piano-off, whose plugs get codes 1 and 2.
		for (int i = 0; i < 2; i++)
		{
			GameObject cable = Go(cables[2 * i], panel, typeof(UISprite));
			Get<UISprite>(cable).spriteName = cables[2 * i + 1];
			Get<EnterCabel>(Go("Plug", cable, typeof(BoxCollider), typeof(EnterCabel))).cabelCode = i + 1;
		}
	}

	static void Piano(GameObject root)
	{
		GameObject piano = TweenedPanel("PianoBackground", root, new Vector3(400, -100, 0), typeof(UISprite));
		// Code 4 marks a black key and falls at positions 1, 3, 6, 8 and 10, the sharps of an
		// octave from C; codes 1 to 3 pick the white-key sprite, for example
		// "btn_pi-key-white-2_normal".
		int[] codes = { 1, 4, 2, 4, 3, 1, 4, 2, 4, 2, 4, 3 };
		for (int i = 0; i < 12; i++)
		{
			GameObject key = Go("PianoKey" + (i + 1), piano, typeof(UISprite), typeof(AudioSource), typeof(BoxCollider), typeof(PlaySoundBaby), typeof(PianoPresetBank));
			key.tag = "k";
			// Equal temperament from middle C: 261.63·2^(i/12), so key 10 (i = 9) is about 440 Hz.
			float hz = 261.63f * Mathf.Pow(2, i / 12f);
			PianoPresetBank bank = Get<PianoPresetBank>(key);
			bank.preset1 = Tone("piano1-key" + (i + 1), hz, 0.3f);
			bank.preset2 = Tone("piano2-key" + (i + 1), hz * 2, 0.3f);
			// Preset 2 is an octave above the base pitch and preset 3 an octave below; each key's
			// AudioSource starts with preset 2.
			bank.preset3 = Tone("piano3-key" + (i + 1), hz / 2, 0.3f);
			Get<AudioSource>(key).clip = bank.preset2;
			Get<PlaySoundBaby>(key).code = codes[i];
			Get<UISprite>(key).spriteName = codes[i] == 4 ? "btn_pi-key-black_normal" : "btn_pi-key-white-" + codes[i] + "_normal";
		}
		Get<UILabel>(Go("PresetLabel", piano, typeof(UILabel))).text = "1";
		// PresetDown has code 1 and PresetUp code 2.
		Get<ChangePresetForSynth>(Go("PresetDown", piano, typeof(BoxCollider), typeof(ChangePresetForSynth))).code = 1;
		Get<ChangePresetForSynth>(Go("PresetUp", piano, typeof(BoxCollider), typeof(ChangePresetForSynth))).code = 2;
		Go("BackToMenu", piano, typeof(BoxCollider), typeof(BackButtonFromPiano));
		foreach (string name in new[] { "AttackFader", "ReleaseFader" })
		{
			UIFader fader = Get<UIFader>(Go(name, piano, typeof(BoxCollider), typeof(UIFader)));
			fader.value = 0.5f;
			fader.angleAt0 = 135;
			// The fader sweeps 270 degrees, from 135 at value 0 to -135 at value 1, so 0.5 points
			// straight up at 0 degrees.
			fader.angleAt1 = -135;
		}

		GameObject keys = Go("12Keys", piano, typeof(A12KeysScr));
		A12KeysScr module = Get<A12KeysScr>(keys);
		module.Tex_white_left_off = Tex("white-left-off");
		module.Tex_white_left_on = Tex("white-left-on");
		module.Tex_white_middle_off = Tex("white-middle-off");
		module.Tex_white_middle_on = Tex("white-middle-on");
		module.Tex_white_right_off = Tex("white-right-off");
		module.Tex_white_right_on = Tex("white-right-on");
		module.Tex_black_off = Tex("black-off");
		module.Tex_black_on = Tex("black-on");
		// Semitone steps from 440 Hz: key 12 plays 440·2^(11/12), about 830.6 Hz.
		for (int i = 0; i < 12; i++) module.Keys_sounds[i] = Tone("12keys-" + (i + 1), 440 * Mathf.Pow(2, i / 12f), 0.5f);
		module.isKeyboard_test = true;
		GameObject anchor = Go("12Keys_anchor", keys, typeof(UIWidget));
		// There is a single key object with two collider children under 12Keys_anchor.
		GameObject template = Go("12Keys_key", anchor, typeof(UITexture), typeof(A12KeysKeyScr), typeof(A12KeysKeyboard));
		Go("12Keys_key_collider1", template, typeof(UISprite), typeof(BoxCollider), typeof(A12KeysColliderScr));
		Go("12Keys_key_collider2", template, typeof(UISprite), typeof(BoxCollider), typeof(A12KeysColliderScr));
		GameObject help = Go("12Keys_anchor_HelpPanel", Go("12Keys_anchor_Help", keys, typeof(UIWidget)));
		// Help labels Label_1 to Label_12 sit under the help panel.
		for (int i = 1; i <= 12; i++) Go("Label_" + i, help, typeof(UILabel));
		Go("12Keys_sounder_element", Go("12Keys_sounder_anchor", keys), typeof(AudioSource), typeof(A12KeysSounderScr));
	}

	static void Sequencer(GameObject root)
	{
		GameObject dm = TweenedPanel("PanelDM", root, new Vector3(-400, -80, 0), typeof(UISprite), typeof(UITexture));
		Get<UITexture>(dm).mainTexture = Tex("drum-machine");
		Get<UIWidget>(Go("DMPanelBackground", dm, typeof(UIWidget), typeof(EnterPositionForElementsDM))).width = 1000;

		GameObject volume = Go("GlobalVolume", dm, typeof(GlobalVolumeScript));
		GlobalVolumeScript global = Get<GlobalVolumeScript>(volume);
		// The slider and mute objects are children of GlobalVolume, and the background comes from
		// BG_texture, made earlier in Scene1.
		global.Obj_slider = Go("VolumeSlider", volume, typeof(UISlider), typeof(BoxCollider));
		global.Obj_mute = Go("VolumeMute", volume, typeof(UISprite), typeof(BoxCollider), typeof(GlobalVolumeMuteScript));
		global.Obj_bg = GameObject.Find("BG_texture");
		Get<UISprite>(global.Obj_mute).spriteName = "btn_seq-volume_normal";
		GameObject pitch = Go("PitchSlider", dm, typeof(UISlider), typeof(BoxCollider));
		Get<UISlider>(pitch).value = 0.5f;

		GameObject sounder = Go("Sounder", dm, typeof(AudioSource), typeof(SounderScr));
		Get<SounderScr>(sounder).Obj_volume = volume;
		// The Sounder gets the volume and pitch objects, and each Line below is given this Sounder
		// as Obj_snd_to_clone.
		Get<SounderScr>(sounder).Obj_pitch = pitch;

		GameObject table = Go("Table", dm, typeof(UISprite));
		Get<UISprite>(table).width = 960;
		// Eight lines of sixteen steps make 128 step buttons, each holding its line and position
		// counted from 1.
		for (int l = 1; l <= 8; l++)
		{
			GameObject line = Go("Line" + l, table, typeof(Linescr));
			Linescr voices = Get<Linescr>(line);
			voices.Obj_snd_to_clone = sounder;
			for (int v = 0; v < 3; v++) voices.V_clip[v] = Tone("drum" + l + "-" + (v + 1), 80 * l + 40 * v, 0.15f);
			for (int i = 1; i <= 16; i++)
			{
				GameObject step = Go("Butt" + i, line, typeof(UISprite), typeof(BoxCollider), typeof(ButtScr));
				Get<UISprite>(step).spriteName = "btn_seq-dot_normal";
				Get<ButtScr>(step).line = l;
				Get<ButtScr>(step).position = i;
				Go("LightAll", step, typeof(UISprite));
			}
			Go("LineLight", line, typeof(UISprite));
		}
		// TableScr is attached only after all eight lines and their steps exist, so the table is
		// complete when the component arrives.
		table.AddComponent<TableScr>();

		Go("LighterAnchor", dm, typeof(UISprite));
		for (int i = 1; i <= 16; i++)
		{
			GameObject number = Go("Number" + i, dm, typeof(UILabel));
			Get<UILabel>(number).text = "" + i;
			// The numbers are spaced 60 units apart at height 200: Number1 sits at x = -390 and
			// Number16 at x = 510.
			number.transform.localPosition = new Vector3(-450 + 60 * i, 200, 0);
			Get<KeyScr>(Go("Key" + i, dm, typeof(UISprite), typeof(BoxCollider), typeof(KeyScr))).Num = i;
		}
		for (int i = 1; i <= 8; i++)
			Get<PresetChoose>(Go("Preset" + i, dm, typeof(UISprite), typeof(BoxCollider), typeof(PresetChoose))).presetNumber = i;
		Get<UILabel>(Go("LabelBPM", dm, typeof(UILabel))).text = "BPM: 120";
		Get<UILabel>(Go("LabelPAT", dm, typeof(UILabel))).text = "0";
		// BPM moves in steps of 10 from a label showing 120, and the pattern moves in steps of 1
		// from 0.
		Get<BPMModScr>(Go("BpmUp", dm, typeof(BoxCollider), typeof(BPMModScr))).V_mod = 10;
		Get<BPMModScr>(Go("BpmDown", dm, typeof(BoxCollider), typeof(BPMModScr))).V_mod = -10;
		Get<PatternModScr>(Go("PatUp", dm, typeof(BoxCollider), typeof(PatternModScr))).V_mod = 1;
		Get<PatternModScr>(Go("PatDown", dm, typeof(BoxCollider), typeof(PatternModScr))).V_mod = -1;
		Get<LineModScr>(Go("LineSelect", dm, typeof(BoxCollider), typeof(LineModScr))).V_mod = 1;
		Get<EraseScr>(Go("Erase", dm, typeof(BoxCollider), typeof(EraseScr))).Obj_main = table;
		GameObject play = Go("PlayButton", dm, typeof(UISprite), typeof(BoxCollider), typeof(PlayScr));
		Get<PlayScr>(play).Obj_main = table;
		// The play button starts on its disabled sprite.
		Get<UISprite>(play).spriteName = "btn_seq-play_disabled";
		Go("StartSeq", dm, typeof(StartSeq));
		Go("PresetNumberSave", dm, typeof(PresetNumberSave));

		GameObject bus = Go("MixerForSeq", dm, typeof(Mixer), typeof(EffectRack), typeof(VolumeIndicator));
		// The sequencer bus gets 24 empty channel slots, and every effect parameter below starts
		// at 0.5.
		Get<Mixer>(bus).channel_sources = new GameObject[24];
		EffectRack rack = Get<EffectRack>(bus);
		rack.rev_decay = 0.5f;
		rack.eq_low = rack.eq_mid = rack.eq_high = 0.5f;
		rack.com_thresh = rack.com_rate = rack.com_gain = 0.5f;
		rack.dist_level = rack.dist_tone = 0.5f;
	}

	static void Pads(GameObject root)
	{
		// GlobalVolume comes from Sequencer; this Find would return null if Pads ran first.
		GameObject volume = GameObject.Find("GlobalVolume");
		for (int i = 1; i <= 2; i++)
		{
			// The two pads sound at 330 and 660 Hz, and only Pad2 loops.
			GameObject pad = Go("Pad" + i, root, typeof(UITexture), typeof(AudioSource), typeof(BoxCollider), typeof(ScrButton));
			Get<UITexture>(pad).mainTexture = Tex("pad-off");
			Get<AudioSource>(pad).clip = Tone("pad" + i, 330 * i, 0.3f);
			Get<AudioSource>(pad).loop = i == 2;
			Get<ScrButton>(pad).Obj_volume = volume;
			Get<ScrButton>(pad).OnTexture = Tex("pad-on");
		}
		GameObject loop = Go("LoopPad", root, typeof(UITexture), typeof(AudioSource), typeof(BoxCollider), typeof(PLayloops));
		Get<UITexture>(loop).mainTexture = Tex("loop-pad-off");
		Get<AudioSource>(loop).clip = Tone("loop-pad", 220, 0.5f);
		Get<AudioSource>(loop).loop = true;
		// The loop pad starts on its off texture, which is also its KeyUnPressed texture.
		Get<PLayloops>(loop).KeyPressed = Tex("loop-pad-on");
		Get<PLayloops>(loop).KeyUnPressed = Tex("loop-pad-off");
		Go("OneShots", root, typeof(BoxCollider), typeof(OneShotChanger));
		for (int i = 1; i <= 9; i++) Go("Oneshot" + i, root, typeof(UISprite));
		Go("LabelBack", root, typeof(UILabel));
	}

	static void Purchase(GameObject root)
	{
		GameObject[] dialog = {
			Go("BlackScr", root, typeof(UISprite)), Go("PanelForBuy", root, typeof(UISprite)),
			Go("Buy", root, typeof(UISprite), typeof(UILabel)), Go("Back", root, typeof(UISprite), typeof(UILabel)) };
		// Buy and Back carry both a sprite and a label, so every UIWidget on each part is zeroed
		// and all four parts start invisible while active.
		foreach (GameObject g in dialog) foreach (UIWidget w in g.GetComponents<UIWidget>()) w.alpha = 0;
		ShowInappDialog show = Get<ShowInappDialog>(Go("BuyButton", root, typeof(BoxCollider), typeof(ShowInappDialog)));
		HideShadow hide = Get<HideShadow>(Go("CloseBuy", root, typeof(BoxCollider), typeof(HideShadow)));
		// BuyButton's ShowInappDialog and CloseBuy's HideShadow share references to the same four
		// objects.
		show.BlackScr = hide.BlackScr = dialog[0];
		show.PanelForBuy = hide.PanelForBuy = dialog[1];
		show.Buy = hide.Buy = dialog[2];
		show.Back = hide.Back = dialog[3];
	}

	static void Controls(GameObject root)
	{
		GameObject toggle = Go("LongPress", root, typeof(UISprite), typeof(BoxCollider), typeof(ButtonPressScript), typeof(StateOfTheElement));
		ButtonPressScript press = Get<ButtonPressScript>(toggle);
		press.LongPress = true;
		press.ActiveSprite = Sprite("toggle-on");
		press.DiactiveSprite = Sprite("toggle-off");
		ChangeSpriteWhenButtonPressing light = Get<ChangeSpriteWhenButtonPressing>(Go("Light", toggle, typeof(UISprite), typeof(ChangeSpriteWhenButtonPressing)));
		// The Light child watches the LongPress toggle through ButtonReaction and has its own pair
		// of sprites.
		light.ButtonReaction = toggle;
		light.ActiveSprite = Sprite("light-on");
		light.DiactiveSprite = Sprite("light-off");

		ColorButtonOnPress color = Get<ColorButtonOnPress>(Go("ColorButton", root, typeof(UISprite), typeof(BoxCollider), typeof(ColorButtonOnPress)));
		color.Default = Color.white;
		color.Pressed = new Color(1, 0.5f, 0, 1);
		Get<CircleRotation>(Go("Spinner", root, typeof(UISprite), typeof(CircleRotation))).RotationSpeed = 5;
		GameObject knob = Go("Knob", root, typeof(UIKnob));
		GameObject face = Go("Foreground", knob, typeof(UISprite));
		// The knob turns its child sprite's transform.
		Get<UIKnob>(knob).foreground = face.transform;
		Go("RotatingKnob", root, typeof(UISprite), typeof(RotateKnob));
		Go("DragPad", root, typeof(UIDragModule));

		GameObject mute = Go("MuteSlider", root, typeof(SliderMainScript));
		Get<SliderMainScript>(mute).isMute = true;
		Get<SliderMainScript>(mute).Tex_mute_off = Tex("mute-off");
		// These child names repeat those of each mixer channel, only under a different parent.
		Get<UITexture>(Go("VerticalSliderB_button", mute, typeof(UITexture), typeof(BoxCollider), typeof(SliderButtonScript))).mainTexture = Tex("mute-on");
		Get<UISlider>(Go("VerticalSliderB_slider", mute, typeof(UISlider), typeof(BoxCollider))).value = 0.8f;

		Go("FitBar", root, typeof(UISprite), typeof(SetAnchorNULL));
		Resizer resizer = Get<Resizer>(Go("Resizer", root, typeof(Resizer)));
		resizer.Widgets = new UIWidget[] { Get<UIWidget>(Go("WideLabel1", root, typeof(UILabel))), Get<UIWidget>(Go("WideLabel2", root, typeof(UILabel))) };
		foreach (UIWidget w in resizer.Widgets) w.width = 250;
		AnchorPercents percents = Get<AnchorPercents>(Go("AnchorPercents", root, typeof(AnchorPercents)));
		// The anchor box spans 10 to 90 in x and 25 to 75 in y.
		percents.V_x0 = 10;
		percents.V_x1 = 90;
		percents.V_y0 = 25;
		percents.V_y1 = 75;
		Go("SaveFileClear", root, typeof(SaveFileClear));

		EnableObjects enable = Get<EnableObjects>(Go("EnableObjects", root, typeof(EnableObjects)));
		GameObject[] hidden = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			hidden[i] = Go("Hidden" + (i + 1), root, typeof(UISprite));
			hidden[i].SetActive(false);
			// EnableObjects must declare public fields GO1 to GO9; each one gets an inactive
			// sprite, Hidden1 to Hidden9.
			typeof(EnableObjects).GetField("GO" + (i + 1)).SetValue(enable, hidden[i]);
		}
		GameObject note = Go("Note", root, typeof(UISprite), typeof(DinamicObjectStart));
		// Note stays inactive, so "spawn Note" can copy it; the copy appears beside it under UI
		// Root and is activated.
		note.SetActive(false);
	}
}
