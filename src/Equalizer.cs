using UnityEngine;
public class Equalizer : SoundEffect {

	const float lowestCrossover = 250f;
	const float highestCrossover = 4000f;

	int bands;
	float[] coefficient;
	float[] level;
	float[] state_l, state_r;

	/// <summary>
	/// Splits the sound into bands, lowest first (low, mid, high for 3), that add up to the input;
	/// each band but the highest is a low-pass filter on what the bands below leave.
	/// </summary>
	public Equalizer (int numberOfBands)
	{
		bands = numberOfBands;
		coefficient = new float[bands];
		level = new float[bands];
		state_l = new float[bands];
		state_r = new float[bands];
		for (int i = 0; i < bands; i++) {
			level [i] = 1f;
			float position = bands > 2 ? (float)i / (bands - 2) : 0.5f;
			float crossover = lowestCrossover * Mathf.Pow (highestCrossover / lowestCrossover, position);
			coefficient [i] = Mathf.Exp (-2f * Mathf.PI * crossover / AudioSettings.outputSampleRate);
		}
	}

	public override void NextSample (ref float sample_l, ref float sample_r)
	{
		if (effectEnabled) {
			sample_l = Filter (sample_l, state_l);
			sample_r = Filter (sample_r, state_r);
		}
	}

	float Filter (float sample, float[] state)
	{
		float rest = sample;
		float output = 0f;
		for (int i = 0; i < bands - 1; i++) {
			state [i] = (1f - coefficient [i]) * rest + coefficient [i] * state [i];
			output += state [i] * level [i];
			rest -= state [i];
		}
		return output + rest * level [bands - 1];
	}

	/// <summary>
	/// Bands count from 0. Level 0.5 leaves the band as it is, 0 cuts it, 1 doubles it.
	/// </summary>
	public void SetBandLevel (int band, float bandLevel)
	{
		level [band] = Mathf.Clamp01 (bandLevel) * 2f;
	}
}
