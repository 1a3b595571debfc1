/*
 * Tests Scene1's piano, 12-key module, FX panel and sequencer bus through typed commands. Results
 * are read from AudioSources, sprites and labels found by path. The 12-key voices are children of
 * 12Keys_sounder_anchor, picked by index. Some tests call sounder and module methods directly
 * between frame runs to set up timing cases. Level reloads the scene on every call, so runs with
 * different setups start alike and can be compared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InstrumentTests
{
	/// <summary>
	/// In these tests the first held key lands on child 0 and a second held key on child 1.
	/// </summary>
	static AudioSource Sounder(int i) { return GameObject.Find("12Keys_sounder_anchor").transform.GetChild(i).GetComponent<AudioSource>(); }

	/// <summary>
	/// Loads a fresh scene, applies the setup, starts the sequencer and skips 40 frames. It then
	/// sums the meter over 30 frames, asserting each frame that the mixer is above zero. A larger
	/// sum means a louder bus.
	/// </summary>
	static float Level(params string[] setup)
	{
		Game.Load("Scene1");
		Game.Do(setup);
		Game.Do("tap PlayButton", "frames 40");
		float sum = 0;
		for (int i = 0; i < 30; i++)
		{
			Game.Do("frames 1");
			sum += Game.Get<VolumeIndicator>("MixerForSeq").vl;
			Assert.True(Game.Get<Mixer>("MixerForSeq").vl > 0);
		}
		return sum;
	}

	[Fact]
	public void PianoKeysPlayAndPresetsCycleAndChangeTheClips()
	{
		Game.Load("Scene1");
		Game.Do("press PianoKey2");
		Assert.True(Game.Get<AudioSource>("PianoKey2").isPlaying);
		Assert.Equal("btn_pi-key-black_pressed", Game.Get<UISprite>("PianoKey2").spriteName);
		Game.Do("release PianoKey2");
		Assert.Equal("btn_pi-key-black_normal", Game.Get<UISprite>("PianoKey2").spriteName);
		Game.Do("tap PresetUp");
		Assert.Equal("2", Game.Get<UILabel>("PresetLabel").text);
		Assert.Equal("piano1-key1", Game.Get<AudioSource>("PianoKey1").clip.name);
		Game.Do("tap PresetUp");
		Assert.Equal("piano3-key12", Game.Get<AudioSource>("PianoKey12").clip.name);
		// From preset 3, three steps down wrap past 1 to 6, and one step up from 6 wraps back to
		// 1.
		Game.Do("tap PresetDown", "tap PresetDown", "tap PresetDown");
		Assert.Equal("6", Game.Get<UILabel>("PresetLabel").text);
		Game.Do("tap PresetUp");
		Assert.Equal("1", Game.Get<UILabel>("PresetLabel").text);
		Assert.Equal("piano2-key1", Game.Get<AudioSource>("PianoKey1").clip.name);
	}

	[Fact]
	public void TwelveKeysPlayFromTouchOrKeyboardAndRelease()
	{
		Game.Load("Scene1");
		Game.Do("frames 1");
		Transform keys = GameObject.Find("12Keys_anchor").transform;
		Assert.Equal(12, keys.childCount);
		string[] textures = Enumerable.Range(0, 12).Select(i => keys.GetChild(i).GetComponent<UITexture>().mainTexture.name).ToArray();
		// The octave has 7 white and 5 black keys, and the black keys start in their off texture.
		Assert.Equal(7, textures.Count(t => t.StartsWith("white")));
		Assert.Equal(5, textures.Count(t => t == "black-off"));
		Assert.Equal("A W S E D F T G Y H U J", string.Join(" ", Enumerable.Range(1, 12).Select(i => Game.Get<UILabel>("Label_" + i).text)));
		Game.Do("key D down", "frames 1");
		Assert.Equal("12keys-5", Sounder(0).clip.name);
		Assert.Equal(0.25f, Sounder(0).volume, 4);
		Assert.Equal("white-right-on", keys.GetChild(2).GetComponent<UITexture>().mainTexture.name);
		Game.Do("press 12Keys_anchor/12Keys_key(Clone)/12Keys_key_collider2", "frames 1");
		Assert.Equal("12keys-1", Sounder(1).clip.name);
		Game.Do("key D up", "release 12Keys_anchor/12Keys_key(Clone)/12Keys_key_collider2", "frames 8");
		// Eight frames after both releases, neither voice is still playing.
		Assert.False(Sounder(0).isPlaying || Sounder(1).isPlaying);

		// a clip queued on a voice past its peak ramps in again
		Game.Do("key A down", "frames 6");
		Sounder(2).GetComponent<A12KeysSounderScr>().ScrPlay(Game.Get<A12KeysScr>("12Keys").Keys_sounds[4]);
		Game.Do("frames 8");
		Assert.True(Sounder(2).isPlaying && Sounder(2).volume > 0);
		// one queued on a voice whose clip ends first does not cut into the next
		A12KeysSounderScr voice = Sounder(3).GetComponent<A12KeysSounderScr>();
		AudioClip[] clips = Game.Get<A12KeysScr>("12Keys").Keys_sounds;
		voice.ScrPlay(clips[5]);
		Game.Do("frames 20");
		voice.ScrPlay(clips[6]);
		Game.Do("frames 5");
		voice.ScrPlay(clips[7]);
		Game.Do("frames 4");
		// After three queued clips, the voice ends on the last one.
		Assert.Equal(clips[7], Sounder(3).clip);

		// with isLoops every sounder loops, the scene's own one too
		Engine.LoadNow("Scene1");
		// isLoops is switched on right after the reload, before any frame has run.
		Game.Get<A12KeysScr>("12Keys").isLoops = true;
		Game.Do("frames 1");
		Assert.True(Enumerable.Range(0, 12).All(i => Sounder(i).loop));
	}

	[Fact]
	public void FaderRampsAndRemappedKeysSoundsAndTextures()
	{
		Game.Load("Scene1");
		Game.Do("set AttackFader UIFader.value 1", "key A down", "frames 1");
		// With the attack fader at 1, the first frame of A reaches only 0.05 instead of the 0.25
		// seen at the default.
		Assert.Equal(0.05f, Sounder(0).volume, 4);
		A12KeysScr module = Game.Get<A12KeysScr>("12Keys");
		// A is still held on voice 0, so the note from the remapped X key goes to voice 1.
		module.Update_keyboards(new[] { KeyCode.Z, KeyCode.X, KeyCode.C, KeyCode.V, KeyCode.B, KeyCode.N, KeyCode.M, KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3, KeyCode.Alpha4, KeyCode.Alpha5 });
		module.Update_key_sounds(Enumerable.Range(0, 12).Select(i => Scenes.Tone("new" + i, 300 + i, 0.2f)).ToArray());
		module.Update_key_textures(Enumerable.Range(0, 8).Select(i => new Texture { name = "tex" + i }).ToArray());
		Game.Do("key X down", "frames 1");
		Assert.Equal("X", Game.Get<UILabel>("Label_3").text);
		Assert.Equal("new2", Sounder(1).clip.name);
		Assert.Equal("tex2", GameObject.Find("12Keys_anchor").transform.GetChild(1).GetComponent<UITexture>().mainTexture.name);
		Assert.Equal("tex5", GameObject.Find("12Keys_anchor").transform.GetChild(2).GetComponent<UITexture>().mainTexture.name);
	}

	[Fact]
	public void TheFXPanelPicksAnEffectWhoseFadersChangeTheMix()
	{
		Game.Load("Scene1");
		Game.Do("tap FXButton");
		Assert.Equal(1, Game.Get<UISprite>("PanelFX").alpha);
		Game.Do("tap PanelFX/ArrowNext", "tap PanelFX/ArrowNext", "drag PanelFX/Fader1 0 100");
		// Two steps right select the distortion slot, and Fader1 at its top sets dist_level to 1.
		Assert.Equal(1f, Game.Get<EffectRack>("MixerForSeq").dist_level);
		Game.Do("tap PanelFX/ArrowPrev");
		// Each effect keeps its own fader values. Stepping back shows 0.5, and returning shows the
		// 1 set before.
		Assert.Equal(0.5f, Game.Get<UIFader>("PanelFX/Fader1").value);
		Game.Do("tap PanelFX/ArrowNext");
		Assert.Equal(1f, Game.Get<UIFader>("PanelFX/Fader1").value);
		Game.Do("tap PanelFXButtonBack");
		Assert.Equal(0, Game.Get<UISprite>("PanelFX").alpha);
		// One step right, with Fader3 pulled down, must leave less than a tenth of the default
		// sum.
		Assert.True(Level("tap PanelFX/ArrowNext", "drag PanelFX/Fader3 0 -100") < 0.1f * Level());
	}

	[Fact]
	public void TheEffectSelectorStopsAtItsEnds()
	{
		Game.Load("Scene1");
		Game.Do("tap PanelFX/ArrowNext", "tap PanelFX/ArrowNext", "tap PanelFX/ArrowNext");
		// At the last effect a further step is ignored. The arrow dims to alpha 0.4 and the FXDist
		// label turns orange.
		Assert.Equal(0.4f, Game.Get<UISprite>("PanelFX/ArrowNext").color.a);
		Assert.Equal(new Color(1, 0.8f, 0, 1), Game.Get<UILabel>("PanelFX/FXDist").color);
		// Five steps left overshoot the two needed to reach the first effect, Delay, whose label
		// is then highlighted.
		Game.Do(Enumerable.Repeat("tap PanelFX/ArrowPrev", 5).ToArray());
		Assert.Equal(0.4f, Game.Get<UISprite>("PanelFX/ArrowPrev").color.a);
		Assert.Equal(1, Game.Get<UISprite>("PanelFX/ArrowNext").color.a);
		Assert.Equal(new Color(1, 0.8f, 0, 1), Game.Get<UILabel>("PanelFX/FXDelay").color);
		Assert.Equal(Color.white, Game.Get<UILabel>("PanelFX/FXDist").color);
		Game.Do("drag PanelFX/Fader3 0 100");
		// On Delay, Fader3 drives del_mix, and the top of its drag gives 0.5.
		Assert.Equal(0.5f, Game.Get<EffectRack>("MixerForSeq").del_mix);
	}

	[Fact]
	public void TheSequencerBusMetersFollowTheVoices()
	{
		// Lowering VolumeSlider to 0.7 must cut the summed meter below two thirds of the default
		// run.
		Assert.True(Level() > 1.5f * Level("set VolumeSlider UISlider.value 0.7"));
	}
}
