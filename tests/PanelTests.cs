/*
 * Tests Scene1's panel navigation, drum pads and purchase dialog, plus StartMenu localization.
 * Results are mostly read from widget alpha, position and depth after taps and frame runs.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class PanelTests
{
	[Fact]
	public void ZoomOutToAllPanelsAndBackIntoOneThenSwitchPanels()
	{
		Game.Load("Scene1");
		// Fifty frames are run so the zoom has settled before positions are read.
		Game.Do("tap ButtonToAllElements", "frames 50");
		Assert.Equal(new Vector3(-400, -80, 0), GameObject.Find("PanelDM").transform.localPosition);
		Assert.Equal(new Vector3(400, -100, 0), GameObject.Find("PianoBackground").transform.localPosition);
		// Zoomed out, the main panel sits at 0.3 scale with each instrument moved aside, and
		// DMCollider is shown so one can be picked.
		Assert.Equal(0.3f, GameObject.Find("Panel").transform.localScale.x, 4);
		Assert.Equal(1, Game.Get<UIWidget>("DMCollider").alpha);
		Game.Do("tap DMCollider", "frames 50");
		Assert.Equal(new Vector3(0, 40, 0), GameObject.Find("PanelDM").transform.localPosition);
		Assert.Equal(1, GameObject.Find("PanelDM").transform.localScale.x, 4);
		// Zooming into the drum machine sets sceneCode 3 and hides the other panels and the mixer
		// collider.
		Assert.Equal(3, GLOBAL_VARIABLES.sceneCode);
		Assert.Equal(new[] { 0f, 0f, 1f }, new[] { Game.Get<UIPanel>("Panel").alpha, Game.Get<UISprite>("PianoBackground").alpha, Game.Get<UISprite>("PanelDM").alpha });
		Assert.Equal(0, Game.Get<UIWidget>("MixerPanelCollider").alpha);
		Game.Do("tap Instrument2");
		Assert.Equal(new[] { 0f, 1f, 0f }, new[] { Game.Get<UIPanel>("Panel").alpha, Game.Get<UISprite>("PianoBackground").alpha, Game.Get<UISprite>("PanelDM").alpha });
		// Two NextPanel taps still leave the piano shown, and one PrevPanel then brings up
		// MainBack with the rest hidden.
		Game.Do("tap NextPanel", "tap NextPanel");
		Assert.Equal(new[] { 0f, 1f, 0f }, new[] { Game.Get<UIPanel>("Panel").alpha, Game.Get<UISprite>("PianoBackground").alpha, Game.Get<UITexture>("PanelDM").alpha });
		Game.Do("tap PrevPanel");
		Assert.Equal(new[] { 1f, 0f, 0f }, new[] { Game.Get<UITexture>("MainBack").alpha, Game.Get<UITexture>("Panel").alpha, Game.Get<UITexture>("PanelDM").alpha });
	}

	[Fact]
	public void PadsPlayOnceToggleLoopsAndBringTheOneShotsForward()
	{
		Game.Load("Scene1");
		Game.Do("tap Pad1");
		Assert.True(Game.Get<AudioSource>("Pad1").isPlaying);
		Assert.Equal("pad-on", Game.Get<UITexture>("Pad1").mainTexture.name);
		Game.Do("frames 20");
		// The one-shot pad plays on the tap, and its texture turns back within 20 frames.
		Assert.Equal("pad-off", Game.Get<UITexture>("Pad1").mainTexture.name);
		Assert.Equal(0, Game.Get<AudioSource>("Pad2").volume);
		Game.Do("tap Pad2", "set VolumeSlider UISlider.value 0.5");
		// Pad2 stays silent until tapped, then follows the volume curve: 0.5^2.72 ≈ 0.152. A
		// second tap mutes it again.
		Assert.Equal(Mathf.Pow(0.5f, 2.72f), Game.Get<AudioSource>("Pad2").volume, 4);
		Game.Do("tap Pad2");
		Assert.Equal(0, Game.Get<AudioSource>("Pad2").volume);
		Game.Do("press LoopPad");
		// LoopPad starts on release, not on press, and a later tap stops it.
		Assert.False(Game.Get<AudioSource>("LoopPad").isPlaying);
		Game.Do("release LoopPad");
		Assert.True(Game.Get<AudioSource>("LoopPad").isPlaying);
		Game.Do("tap LoopPad");
		Assert.Equal("loop-pad-off", Game.Get<UITexture>("LoopPad").mainTexture.name);
		Assert.False(Game.Get<AudioSource>("LoopPad").isPlaying);
		Assert.Equal(0, Game.Get<UISprite>("Oneshot9").alpha);
		Game.Do("tap OneShots");
		// After OneShots, Oneshot9 is drawn at depth 6, between BG_texture at 5 and LabelBack at
		// 7, and is made visible.
		Assert.Equal(new[] { 6, 7, 5 }, new[] { Game.Get<UISprite>("Oneshot9").depth, Game.Get<UILabel>("LabelBack").depth, Game.Get<UITexture>("BG_texture").depth });
		Assert.Equal(1, Game.Get<UISprite>("Oneshot9").alpha);
	}

	[Fact]
	public void ThePurchaseDialogShowsAndHides()
	{
		Game.Load("Scene1");
		string[] parts = { "BlackScr", "PanelForBuy", "Buy", "Back" };
		Game.Do("tap BuyButton");
		// Every UIWidget on each of the four parts must be shown, then hidden after CloseBuy.
		Assert.All(parts, p => Assert.All(GameObject.Find(p).GetComponents<UIWidget>(), w => Assert.Equal(1, w.alpha)));
		Game.Do("tap CloseBuy");
		Assert.All(parts, p => Assert.All(GameObject.Find(p).GetComponents<UIWidget>(), w => Assert.Equal(0, w.alpha)));
	}

	[Fact]
	public void LanguageFollowsTheSystemOrTheSettingAndTheBannerLeavesRoom()
	{
		// The UI culture applies to the whole process, so it is saved here and restored in finally
		// even if an assertion fails.
		CultureInfo culture = CultureInfo.CurrentUICulture;
		try
		{
			CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
			Game.Load("StartMenu");
			Localization localization = Game.Get<Localization>("UI Root");
			Assert.Equal("DE", localization.currentLanguage);
			Assert.Equal("CH DE ES FR ITA JP KOR PL POR EN", string.Join(" ", localization.languages.Select(l => l.name)));
			Assert.Equal(112, Game.Get<UIWidget>("Banner").topAnchor.absolute);
			Assert.Equal(112, Game.Get<UIWidget>("TopBar").topAnchor.absolute);
			CultureInfo.CurrentUICulture = new CultureInfo("sv-SE");
			Game.Load("StartMenu");
			// sv-SE has no entry in the language list, so the language falls back to EN.
			Assert.Equal("EN", Game.Get<Localization>("UI Root").currentLanguage);
			// Setting the build language and running Awake again overrides the system culture.
			Game.Do("set UI Root BuidSettings.language Polish", "send UI Root Awake");
			Assert.Equal("PL", Game.Get<Localization>("UI Root").currentLanguage);
		}
		finally { CultureInfo.CurrentUICulture = culture; }
	}
}
