/*
 * Checks the five mixer channels in Scene1. Each channel is reached by a path under Line Anchor n,
 * whose button holds the channel's AudioSource and hidden labels. The tests cover loop starts and
 * stepping, volume as slider times master with pan, mute and solo, and sample pack swaps. They
 * also cover the cables that hand channels four and five to the sequencer and the piano.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MixerTests
{
	static string Channel(int n) { return "Line Anchor" + n + "/VerticalSliderB/VerticalSliderB_button"; }

	static AudioSource Source(int n) { return Game.Get<AudioSource>(Channel(n)); }

	static string Label(int n, string label) { return Game.Get<UILabel>(Channel(n) + "/InvisibleLabels/" + label).text; }

	[Fact]
	public void AChannelStartsItsLoopInStepWithTheOthersAndArrowsStepTheLoop()
	{
		Game.Load("Scene1");
		Game.Do("tap " + Channel(2), "frames 10");
		float before = Source(2).time;
		Game.Do("tap " + Channel(1));
		Assert.True(Source(1).isPlaying);
		// Starting channel 1 moves channel 2's playhead back, so the new loop starts in step with
		// the running one.
		Assert.True(Source(2).time < before);
		Assert.Equal(1, Game.Get<UIWidget>(Channel(1) + "/InvisibleLabels").alpha);
		// Stepping left from the first loop wraps to loop 30 and keeps it playing.
		Game.Do("tap " + Channel(1) + "/arrow_left");
		Assert.Equal("pack1-loop30", Source(1).clip.name);
		Assert.Equal("SYNTH 5 TRAP", Label(1, "LabelPr") + " " + Label(1, "LabelSt"));
		Assert.True(Source(1).isPlaying);
		Game.Do("tap " + Channel(1) + "/arrow_right");
		Assert.Equal("BASS 1 DNB", Label(1, "LabelPr") + " " + Label(1, "LabelSt"));
		Game.Do("tap " + Channel(5) + "/arrow_left", "tap " + Channel(5) + "/arrow_right", "tap " + Channel(5) + "/arrow_right");
		// The three taps net one step right from the start.
		Assert.Equal(22, Game.Get<ButtonEngine>(Channel(5)).loopNumber);
		Game.Do("tap " + Channel(1));
		Assert.False(Source(1).isPlaying);
	}

	[Fact]
	public void VolumeIsSliderTimesMasterWithPanAndDefaults()
	{
		Game.Load("Scene1");
		Assert.Equal(-500 + 1000 / 8.5f + 1000 / 5.2f, GameObject.Find("Line Anchor2").transform.localPosition.x, 3);
		Game.Do("set " + Channel(1).Replace("button", "slider") + " UISlider.value 0.5", "set MasterVolume UISlider.value 0.5");
		// Slider 0.5 times master 0.5 gives 0.25.
		Assert.Equal(0.25f, Source(1).volume, 4);
		Game.Do("drag " + Channel(1) + "/Pan 0 40");
		Assert.Equal(0.4f, Source(1).panStereo, 4);
		Game.Do("double " + Channel(1).Replace("button", "slider"));
		// The double tap resets the slider to its default 0.8. With master still at 0.5, the
		// volume is 0.4.
		Assert.Equal(0.4f, Source(1).volume, 4);
	}

	[Fact]
	public void MuteZeroesItsChannelAndSoloSilencesTheOthers()
	{
		Game.Load("Scene1");
		Game.Do("tap Mute1");
		Assert.Equal(0, Source(1).volume);
		Assert.Equal(0.8f, Source(2).volume);
		Game.Do("tap Mute1", "tap Solo2");
		// Solo on channel 2 leaves only that channel at its 0.8 default. Solo on 3 adds it, and
		// clearing both restores all five.
		Assert.Equal(new[] { 0f, 0.8f, 0f, 0f, 0f }, Enumerable.Range(1, 5).Select(n => Source(n).volume));
		Game.Do("tap Solo3");
		Assert.Equal(new[] { 0f, 0.8f, 0.8f, 0f, 0f }, Enumerable.Range(1, 5).Select(n => Source(n).volume));
		Game.Do("tap Solo2", "tap Solo3");
		Assert.All(Enumerable.Range(1, 5), n => Assert.Equal(0.8f, Source(n).volume));
	}

	[Fact]
	public void SamplePackSwapsLoopsAndLabels()
	{
		Game.Load("Scene1");
		Game.Do("tap " + Channel(2), "tap SamplePack");
		Assert.Equal("pack2-loop6", Source(2).clip.name);
		Assert.True(Source(2).isPlaying);
		Assert.Equal("DRUM 1", Label(2, "LabelPr"));
		Assert.Equal("HIP_HOP", Label(3, "LabelSt"));
		Game.Do("tap SamplePack");
		Assert.Equal("pack1-loop6", Source(2).clip.name);
		Assert.Equal("DUBS", Label(3, "LabelSt"));
	}

	[Fact]
	public void CablesRouteTheSequencerAndThePianoThroughChannelsFourAndFive()
	{
		Game.Load("Scene1");
		Game.Do("tap " + Channel(4), "tap CableToSeq/Plug");
		Assert.Equal("SEQ INP", Label(4, "LabelPr") + " " + Label(4, "LabelSt"));
		Assert.False(Source(4).isPlaying);
		// While the cable is plugged in, channel 4's button and arrows report no enabled collider.
		Assert.Contains("no enabled collider", Game.Do("tap " + Channel(4), "tap " + Channel(4) + "/arrow_right"));
		Game.Do("set " + Channel(4).Replace("button", "slider") + " UISlider.value 0.5", "drag " + Channel(4) + "/Pan 0 -40", "drag " + Channel(4) + "/Pitch 0 40", "tap PlayButton", "frames 30");
		AudioSource voice = GameObject.Find("Line2").GetComponent<Linescr>().Obj_clone[0].GetComponent<AudioSource>();
		Assert.Equal(0.5f, voice.volume, 4);
		Assert.Equal(-0.4f, voice.panStereo, 4);
		Assert.Equal(1.2f, voice.pitch, 4);
		Game.Do("tap CableToSeq/Plug");
		Assert.Equal("DRUM 2 DUBS", Label(4, "LabelPr") + " " + Label(4, "LabelSt"));
		// Once unplugged, the channel accepts taps again with no output and plays its loop.
		Assert.Equal("", Game.Do("tap " + Channel(4)));
		Assert.True(Source(4).isPlaying);

		Game.Do("tap CableToPiano/Plug", "set MasterVolume UISlider.value 0.5");
		Assert.Equal("PIANO INP", Label(5, "LabelPr") + " " + Label(5, "LabelSt"));
		// With the piano cable in, channel 5's default 0.8 times master 0.5 sets the piano key
		// volume to 0.4.
		Assert.Equal(0.4f, Game.Get<AudioSource>("PianoKey3").volume, 4);
		Game.Do("tap CableToPiano/Plug");
		Assert.Equal("BASS 1 TRAP", Label(5, "LabelPr") + " " + Label(5, "LabelSt"));
	}
}
