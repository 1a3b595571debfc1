/*
 * Drives the audio effects sample by sample outside any scene. Test signals built at 48000 samples
 * per second are fed through NextSample, and the output levels are checked.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EffectTests
{
	static Func<int, float> Tone(float hz, float amplitude = 0.5f)
	{
		// Gives sample i of a sine at hz, so 48000 samples span one second.
		return i => amplitude * (float)Math.Sin(2 * Math.PI * hz * i / 48000);
	}

	static float Peak(SoundEffect effect, Func<int, float> input)
	{
		// the last half of a second, once the filters have settled
		float peak = 0;
		for (int i = 0; i < 48000; i++)
		{
			float l = input(i), r = l;
			effect.NextSample(ref l, ref r);
			if (i >= 24000) peak = Math.Max(peak, Math.Abs(l));
		}
		return peak;
	}

	[Fact]
	public void DelayRepeatsAnImpulseAfterItsDelayTime()
	{
		Delay delay = new Delay(1f) { effectEnabled = true };
		delay.SetDelay(0.25f);
		delay.SetDecay(0.5f);
		delay.SetMixLevel(0.5f);
		float[] output = new float[20000];
		for (int i = 0; i < output.Length; i++)
		{
			float l = i == 100 ? 1 : 0, r = l;
			delay.NextSample(ref l, ref r);
			output[i] = l;
		}
		Assert.True(output[100] > 0);
		// The first nonzero sample after the impulse is the echo, 0.25 s × 48000 = 12000 samples
		// later.
		Assert.Equal(100 + 12000, Array.FindIndex(output, 101, v => v != 0));
	}

	[Fact]
	public void DistortionAtItsNeutralPointClipsOnlyALoudSample()
	{
		Distortion distortion = new Distortion { effectEnabled = true };
		distortion.SetDistortionMode(Distortion.DistortionMode.Linear);
		distortion.SetGain(0);
		distortion.SetTone(0.5f);
		distortion.SetLevel(0.5f);
		float l = 0.3f, r = 1.8f;
		distortion.NextSample(ref l, ref r);
		// At gain 0 with tone and level at 0.5, a quiet 0.3 passes unchanged while 1.8 is clipped
		// to 1. When disabled, the effect leaves the sample as it is.
		Assert.Equal(0.3f, l, 4);
		Assert.Equal(1f, r, 4);
		distortion.effectEnabled = false;
		r = 1.8f;
		distortion.NextSample(ref l, ref r);
		Assert.Equal(1.8f, r);
	}

	[Fact]
	public void CompressorLowersOnlyWhatIsAboveItsThreshold()
	{
		Compressor compressor = new Compressor { effectEnabled = true };
		compressor.SetTreshold(0.5f);
		compressor.SetRate(1f);
		compressor.SetGain(0.5f);
		Assert.Equal(0.3f, Peak(compressor, i => 0.3f), 4);
		// A steady level below the 0.5 threshold is untouched, while a steady 0.9 comes out under
		// 0.55.
		Assert.True(Peak(compressor, i => 0.9f) < 0.55f);
	}

	[Fact]
	public void EqualizerIsNeutralAtHalfAndItsLowBandCutsLowTones()
	{
		Equalizer eq = new Equalizer(3) { effectEnabled = true };
		for (int band = 0; band < 3; band++) eq.SetBandLevel(band, 0.5f);
		Assert.Equal(0.5f, Peak(eq, Tone(100)), 3);
		// With band 0 at zero, a 60 Hz tone must drop below half while a 10 kHz tone stays above
		// 0.45.
		eq.SetBandLevel(0, 0);
		float low = Peak(eq, Tone(60)), high = Peak(eq, Tone(10000));
		Assert.True(low < 0.25f && high > 0.45f, low + " " + high);
	}
}
