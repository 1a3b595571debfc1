using UnityEngine;
public class Compressor : SoundEffect {

	const float attackTime = 0.005f;
	const float releaseTime = 0.1f;
	const float maxRatio = 20f;

	float threshold = 0.5f;
	float ratio = 1f;
	float gain = 1f;
	float envelope;
	float attack, release;

	public Compressor ()
	{
		attack = Mathf.Exp (-1f / (attackTime * AudioSettings.outputSampleRate));
		release = Mathf.Exp (-1f / (releaseTime * AudioSettings.outputSampleRate));
	}

	public override void NextSample (ref float sample_l, ref float sample_r)
	{
		if (effectEnabled) {
			// The envelope follows the louder channel: fast while it rises, slowly while it falls.
			float input = Mathf.Max (Mathf.Abs (sample_l), Mathf.Abs (sample_r));
			float coefficient = input > envelope ? attack : release;
			envelope = coefficient * envelope + (1f - coefficient) * input;
			// Above the threshold the level rises only by 1/ratio of what the input rises.
			float reduction = 1f;
			if (envelope > threshold) {
				reduction = (threshold + (envelope - threshold) / ratio) / envelope;
			}
			sample_l *= reduction * gain;
			sample_r *= reduction * gain;
		}
	}

	/// <summary>
	/// The threshold is a level from 0 to 1.
	/// </summary>
	public void SetTreshold (float tresh)
	{
		threshold = Mathf.Clamp01 (tresh);
	}

	/// <summary>
	/// Rate 0 is a 1:1 ratio, rate 1 is maxRatio:1.
	/// </summary>
	public void SetRate (float rate)
	{
		ratio = 1f + Mathf.Clamp01 (rate) * (maxRatio - 1f);
	}

	/// <summary>
	/// Gain 0.5 is unity, 1 doubles the output.
	/// </summary>
	public void SetGain (float makeUp)
	{
		gain = Mathf.Clamp01 (makeUp) * 2f;
	}
}
