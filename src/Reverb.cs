/*
 * Runs a fixed number of Delay lines in series on each sample pair and forwards the decay and mix
 * settings to all of them.
 */
using UnityEngine;

public class Reverb : SoundEffect
{
	const float baseDelay = 0.25f;
	const int randomSeed = 6272894;
	int delayLinesNumber;
	Delay[] delayLine;
	
	public Reverb (int delayLines)
	{
		delayLinesNumber = delayLines;
		delayLine = new Delay[delayLinesNumber];
		// The fixed seed gives every Reverb the same delays, and it also reseeds Unity's shared
		// generator.
		UnityEngine.Random.seed = randomSeed;
		for (int i = 0; i < delayLinesNumber; i++) {
			delayLine [i] = new Delay (baseDelay);
			// Each line gets a delay of 0.125 to 0.25 s.
			delayLine [i].SetDelay (Random.Range (0.5f, 1f));
			delayLine [i].Reset ();
			delayLine [i].effectEnabled = true;
		}
	}

	public override void NextSample (ref float sample_l, ref float sample_r)
	{
		if (effectEnabled) {
			for (int i = 0; i < delayLinesNumber; i++) {
				delayLine [i].NextSample (ref sample_l, ref sample_r);
			}
		}
	}
	
	public void SetDecay (float decay)
	{
		for (int i = 0; i < delayLinesNumber; i++) {
			delayLine [i].SetDecay (decay);
		}
	}
	
	public void SetMixLevel (float mix)
	{
		for (int i = 0; i < delayLinesNumber; i++) {
			delayLine [i].SetMixLevel (mix);
		}
	}
}
