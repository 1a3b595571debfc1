using UnityEngine;
public class Distortion : SoundEffect {

	public enum DistortionMode { Linear }

	const float maxDrive = 20f;
	const float toneCutoff = 1000f;

	DistortionMode mode;
	float drive = 1f;
	float tone = 0.5f;
	float level = 1f;
	float toneCoefficient;
	float low_l, low_r;

	public Distortion ()
	{
		toneCoefficient = Mathf.Exp (-2f * Mathf.PI * toneCutoff / AudioSettings.outputSampleRate);
	}

	public override void NextSample (ref float sample_l, ref float sample_r)
	{
		if (effectEnabled) {
			sample_l = Shape (sample_l, ref low_l);
			sample_r = Shape (sample_r, ref low_r);
		}
	}

	float Shape (float sample, ref float low)
	{
		// Linear: the driven signal is clipped hard at 1.
		float driven = Mathf.Clamp (sample * drive, -1f, 1f);
		// The tone splits the signal at toneCutoff and tilts it: 0.5 keeps both halves as they are.
		low = (1f - toneCoefficient) * driven + toneCoefficient * low;
		float high = driven - low;
		return (low * 2f * (1f - tone) + high * 2f * tone) * level;
	}

	public void SetDistortionMode (DistortionMode distortionMode)
	{
		mode = distortionMode;
	}

	/// <summary>
	/// Gain 0 drives the signal by 1, gain 1 by maxDrive.
	/// </summary>
	public void SetGain (float gain)
	{
		drive = 1f + Mathf.Clamp01 (gain) * (maxDrive - 1f);
	}

	public void SetTone (float toneLevel)
	{
		tone = Mathf.Clamp01 (toneLevel);
	}

	/// <summary>
	/// Level 0.5 is unity, 1 doubles the output.
	/// </summary>
	public void SetLevel (float outputLevel)
	{
		level = Mathf.Clamp01 (outputLevel) * 2f;
	}
}
