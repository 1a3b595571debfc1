/*
 * Checks the step sequencer in Scene1. Lines named LineN hold step buttons ButtN, whose GetStat
 * returns 1 when the step is set, and Linescr.Obj_clone holds each line's voices. The tests cover
 * picking lines and setting steps, playback, ten patterns saved across launches and erase. They
 * also cover voice volume and pitch, and the tempo and pattern limits.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SequencerTests
{
	static int Step(int line, int step) { return Game.Get<ButtScr>("Line" + line + "/Butt" + step).GetStat(); }

	static AudioSource[] Voices(int line) { return GameObject.Find("Line" + line).GetComponent<Linescr>().Obj_clone.Select(c => c.GetComponent<AudioSource>()).ToArray(); }

	[Fact]
	public void AKeySetsAStepOfTheChosenLineAndAStepDotPicksItsLine()
	{
		Game.Load("Scene1");
		Game.Do("tap Preset3", "tap Key5");
		Assert.Equal(1, Step(3, 5));
		Assert.Equal("btn_seq-num_selected", Game.Get<UISprite>("Key5").spriteName);
		Assert.Equal("btn_seq-dot_selected", Game.Get<UISprite>("Line3/Butt5").spriteName);
		Assert.Equal(new[] { 0f, 0.5f, 0f }, new[] { 2, 3, 4 }.Select(i => Game.Get<UISprite>("Line" + i + "/LineLight").alpha));
		Game.Do("tap Line2/Butt7");
		// Tapping a step dot sets that step and also makes its line the chosen one for later keys.
		Assert.Equal(2, PresetNumberSave.choosedPreset);
		Assert.Equal(1, Step(2, 7));
		Assert.Equal(new[] { 0.5f, 0f }, new[] { 2, 3 }.Select(i => Game.Get<UISprite>("Line" + i + "/LineLight").alpha));
		Assert.Equal(new Color(1, 1, 1, 1), Game.Get<UISprite>("Line2/Butt1/LightAll").color);
		Game.Do("tap Key8");
		Assert.Equal(1, Step(2, 8));
	}

	[Fact]
	public void PlayAdvancesAStepEveryThirtyBeatsPerFrameAndPlaysSetSteps()
	{
		Game.Load("Scene1");
		Game.Do("tap PlayButton", "frames 28");
		Assert.Equal(GameObject.Find("Number1").transform.localPosition.x, GameObject.Find("LighterAnchor").transform.localPosition.x);
		Assert.True(Voices(2)[0].isPlaying);
		float y = GameObject.Find("LighterAnchor").transform.localPosition.y;
		Game.Do("frames 15");
		Assert.Equal(GameObject.Find("Number2").transform.localPosition.x, GameObject.Find("LighterAnchor").transform.localPosition.x);
		Assert.Equal(y, GameObject.Find("LighterAnchor").transform.localPosition.y);
		Assert.True(Voices(3)[0].isPlaying);
		Game.Do("tap PlayButton", "frames 1");
		Assert.Equal(-500, GameObject.Find("LighterAnchor").transform.localPosition.x);

		// a clip queued on a voice that ends before the switch does not cut into the next one
		SounderScr sounder = GameObject.Find("Line8").GetComponent<Linescr>().Obj_clone[0].GetComponent<SounderScr>();
		AudioClip[] clips = GameObject.Find("Line8").GetComponent<Linescr>().V_clip;
		sounder.ScrPlay(clips[0]);
		Game.Do("frames 5");
		sounder.ScrPlay(clips[1]);
		Game.Do("frames 5");
		sounder.ScrPlay(clips[2]);
		Game.Do("frames 6");
		Assert.Equal(clips[2], sounder.GetComponent<AudioSource>().clip);
	}

	[Fact]
	public void TenPatternsAreKeptAcrossLaunches()
	{
		string prefs = Game.Load("Scene1");
		Assert.Equal(1, Step(2, 1));
		Assert.Equal(1, Step(3, 2));
		Assert.Equal(1, Step(4, 3));
		Game.Do("tap Preset3", "tap Key5");
		// Each Load copies the given file into a fresh store. prefs is replaced with the new
		// launch's file so later edits carry on.
		prefs = Game.Load("Scene1", prefs);
		Assert.Equal(1, Step(3, 5));
		Game.Do("tap PatUp");
		Assert.Equal("1", Game.Get<UILabel>("LabelPAT").text);
		Assert.Equal(0, Step(2, 1) + Step(3, 5));
		Game.Do("tap Key16", "tap PatDown");
		Assert.Equal(1, Step(3, 5));
		// The third launch copies the second launch's file, so the Key16 step set in pattern 1
		// survives.
		Game.Load("Scene1", prefs);
		Game.Do("tap PatUp");
		Assert.Equal(1, Step(1, 16));
	}

	[Fact]
	public void EraseClearsTheChosenLineOnlyAndForGood()
	{
		string prefs = Game.Load("Scene1");
		Game.Do("tap Preset3", "tap Erase");
		Assert.Equal(0, Enumerable.Range(1, 16).Sum(i => Step(3, i)));
		Assert.Equal(1, Step(2, 1));
		// prefs is the first launch's file, which received the erase.
		Game.Load("Scene1", prefs);
		Assert.Equal(0, Enumerable.Range(1, 16).Sum(i => Step(3, i)));
		Assert.Equal(1, Step(2, 1));
	}

	[Fact]
	public void VoicesFollowVolumeMuteAndPitch()
	{
		Game.Load("Scene1");
		Game.Do("set VolumeSlider UISlider.value 0.5", "set PitchSlider UISlider.value 1", "tap PlayButton", "frames 28");
		AudioSource voice = Voices(2)[0];
		// Volume 0.5 maps to 0.5^2.72 ≈ 0.152, and pitch slider 1 maps to 1.4.
		Assert.Equal(Mathf.Pow(0.5f, 2.72f), voice.volume, 4);
		Assert.Equal(1.4f, voice.pitch, 4);
		Game.Do("tap VolumeMute", "frames 2");
		Assert.Equal(0, voice.volume);
		Assert.Equal("btn_seq-volume_disabled", Game.Get<UISprite>("VolumeMute").spriteName);
	}

	[Fact]
	public void TempoClampsPatternsWrapAndAStepTogglesBack()
	{
		Game.Load("Scene1");
		Game.Do(Enumerable.Repeat("tap BpmUp", 7).ToArray());
		// Seven steps up stop at 180, and fifteen steps down stop at 40.
		Assert.Equal("BPM: 180", Game.Get<UILabel>("LabelBPM").text);
		Game.Do(Enumerable.Repeat("tap BpmDown", 15).ToArray());
		Assert.Equal("BPM: 40", Game.Get<UILabel>("LabelBPM").text);
		Game.Do("tap PatDown");
		// Patterns wrap: down from 0 gives 9, and up from 9 gives 0.
		Assert.Equal("9", Game.Get<UILabel>("LabelPAT").text);
		Game.Do("tap PatUp");
		Assert.Equal("0", Game.Get<UILabel>("LabelPAT").text);
		Game.Do("tap Key5", "tap Key5");
		Assert.Equal(0, Step(1, 5));
	}
}
