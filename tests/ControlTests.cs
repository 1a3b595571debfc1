/*
 * Scene-level checks run through the shared Game driver. Each test reloads Scene1 with an empty
 * save store, types commands, then reads components found by path. The first test walks UI
 * controls from toggles to layout, and the second spawns notes under a set pointer. The last two
 * pin PlayerPrefsX storage, including a relaunch that reads the previous launch's save file.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ControlTests
{
	[Fact]
	public void InterfaceControlsDoWhatTheirCodeSays()
	{
		Game.Load("Scene1");
		// A tap turns the toggle and its child light on and marks its StateOfTheElement active. A
		// second tap turns the light off again.
		Game.Do("tap LongPress");
		Assert.Equal("toggle-on", Game.Get<UISprite>("LongPress").spriteName);
		Assert.Equal("light-on", Game.Get<UISprite>("LongPress/Light").spriteName);
		Assert.True(Game.Get<StateOfTheElement>("LongPress").ElementIsActive);
		Game.Do("tap LongPress");
		Assert.Equal("light-off", Game.Get<UISprite>("LongPress/Light").spriteName);
		Game.Do("press ColorButton");
		Assert.Equal(new Color(1, 0.5f, 0, 1), Game.Get<UISprite>("ColorButton").color);
		Game.Do("release ColorButton");
		Assert.Equal(Color.white, Game.Get<UISprite>("ColorButton").color);

		// A 100-unit upward drag moves the knob to half, and a double tap resets it to 0.
		Game.Do("drag Knob 0 100");
		Assert.Equal(0.5f, Game.Get<UIKnob>("Knob").value, 4);
		Game.Do("double Knob");
		Assert.Equal(0, Game.Get<UIKnob>("Knob").value);
		// At value 0 the foreground sits at +135 degrees. A z rotation by θ has quaternion z =
		// sin(θ/2), which is the value compared here.
		Assert.Equal(Mathf.Sin(135 * Mathf.Deg2Rad / 2), GameObject.Find("Knob/Foreground").transform.localRotation.z, 4);
		Game.Do("drag AttackFader 0 100");
		Assert.Equal(1, Game.Get<UIFader>("AttackFader").value);
		Assert.Equal(Quaternion.Euler(0, 0, -135).z, GameObject.Find("AttackFader").transform.localRotation.z, 4);

		// The first tap drops the slider to 0 and swaps in the mute-off texture. The second tap
		// brings the value back to 0.64.
		Game.Do("tap MuteSlider/VerticalSliderB_button");
		Assert.Equal(0, Game.Get<SliderMainScript>("MuteSlider").Value);
		Assert.Equal("mute-off", Game.Get<UITexture>("MuteSlider/VerticalSliderB_button").mainTexture.name);
		Game.Do("tap MuteSlider/VerticalSliderB_button");
		Assert.Equal(0.64f, Game.Get<SliderMainScript>("MuteSlider").Value, 4);

		Quaternion still = GameObject.Find("Spinner").transform.localRotation;
		Game.Do("send Spinner StartRotation", "frames 2");
		Assert.NotEqual(still, GameObject.Find("Spinner").transform.localRotation);
		Assert.NotEqual(Quaternion.identity, GameObject.Find("RotatingKnob").transform.localRotation);

		UIDragModule pad = Game.Get<UIDragModule>("DragPad");
		List<string> events = new List<string>();
		// Both handlers read pad state when they are called. The list therefore shows that press
		// fires before drag and that delta carries the 7-unit move.
		EventDelegate.Add(pad.onPress, () => events.Add("press " + pad.pressed));
		EventDelegate.Add(pad.onDrag, () => events.Add("drag " + pad.delta.y));
		Game.Do("press DragPad", "drag DragPad 0 7");
		Assert.Equal(new[] { "press True", "drag 7" }, events);

		Assert.Equal(1200, Game.Get<UISprite>("FitBar").width);
		Assert.Equal(0.1f, Game.Get<AnchorPercents>("AnchorPercents").V_x0, 4);
		Assert.NotNull(GameObject.Find("Hidden9"));
		Game.Do("frames 50");
		Assert.Equal(200, Game.Get<UIWidget>("WideLabel2").width);
	}

	[Fact]
	public void ASpawnedNoteSitsAtThePointerWithTheTimeSinceTheLastOne()
	{
		Game.Load("Scene1");
		// The pointer is set before the spawn, and the note's world position (1, 0.5, 0) comes
		// from that 1000, 540 pointer.
		Game.Do("mouse 1000 540", "spawn Note");
		DinamicObjectStart first = Game.Get<DinamicObjectStart>("Note(Clone)");
		Assert.Equal(new Vector3(1, 0.5f, 0), first.transform.position);
		Assert.Equal(Color.white, first.GetComponent<UISprite>().color);
		Game.Do("frames 10", "spawn Note");
		// Two clones now share the name, so the second note is taken as the last match in
		// Engine.All rather than by path.
		DinamicObjectStart second = System.Linq.Enumerable.Last(Engine.All(), g => g.name == "Note(Clone)").GetComponent<DinamicObjectStart>();
		Assert.Equal(0.22f, second.lenghtNote, 4);
	}

	[Fact]
	public void SavedArraysAndVectorsRoundTripAndClearWipesAll()
	{
		Game.Load("Scene1");
		PlayerPrefsX.SetIntArray("scores", 3, 5, 8);
		int[] scores = PlayerPrefsX.GetIntArray("scores");
		Vector3 home = PlayerPrefsX.GetVector3("missing");
		Assert.Equal(new[] { 3, 5, 8 }, scores);
		Assert.Equal(Vector3.zero, home);
		PlayerPrefsX.SetBoolArray("flags", true, false);
		PlayerPrefsX.SetFloatArray("levels", 0.5f, 2);
		PlayerPrefsX.SetStringArray("names", "a b", "c");
		PlayerPrefsX.SetVector3("spot", new Vector3(1, 2, 3));
		// The variable is read before Load runs. The current save file is therefore copied into
		// the new launch's store, which is what a relaunch would see.
		Game.Load("Scene1", System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
		Assert.Equal(new[] { true, false }, PlayerPrefsX.GetBoolArray("flags"));
		Assert.Equal(new[] { 0.5f, 2 }, PlayerPrefsX.GetFloatArray("levels"));
		Assert.Equal(new[] { "a b", "c" }, PlayerPrefsX.GetStringArray("names"));
		Assert.Equal(new Vector3(1, 2, 3), PlayerPrefsX.GetVector3("spot"));
		Game.Do("set SaveFileClear SaveFileClear.Clear true");
		Assert.Empty(PlayerPrefsX.GetBoolArray("flags"));
		Assert.Equal(Vector3.zero, PlayerPrefsX.GetVector3("spot"));
	}

	[Fact]
	public void EmptyArraysAreNotSavedAndMissingKeysGiveTheDefaults()
	{
		Game.Load("Scene1");
		// An empty array is refused: SetIntArray returns false and writes no key.
		Assert.False(PlayerPrefsX.SetIntArray("none"));
		Assert.False(PlayerPrefs.HasKey("none"));
		Assert.Empty(PlayerPrefsX.GetFloatArray("none"));
		// For a missing key, the default value is repeated to the requested length.
		Assert.Equal(new[] { 7, 7 }, PlayerPrefsX.GetIntArray("none", 7, 2));
		Assert.Equal(new[] { "x", "x", "x" }, PlayerPrefsX.GetStringArray("none", "x", 3));
		PlayerPrefsX.SetBoolArray("one", true);
		// A stored array wins over the defaults, so the single saved value comes back without
		// being padded to 4.
		Assert.Equal(new[] { true }, PlayerPrefsX.GetBoolArray("one", false, 4));
	}
}
