/*
 * Applies a stereo feedback echo, one sample pair per call, using two circular buffers that share
 * a write position. SetDelay sets the read offset and clears the buffers, and SetDecay and
 * SetMixLevel set the gains that NextSample reads.
 */
using UnityEngine;
public class Delay : SoundEffect {

	const int bufferSizeMultiplier = 2;

	float maxDelay;
	int delaySamples;
	float decayLevel;
	float feedbackLevel;
	float mixLevel;
	int bufferSize;
	float[] buffer_l;
	float[] buffer_r;
	int delayReader;
	int delayWriter;
	int indexPrevious;
	int indexCurrent;
	float dataFinal_l, dataFinal_r;
	float dataCurrent_l, dataCurrent_r;

	public Delay (float maxDelaySeconds)
	{
		maxDelay = maxDelaySeconds;
		// The buffer holds four times the maximum delay, so 0.25 s at 48000 Hz gives 48000
		// samples.
		bufferSize = (int)(4f * maxDelay * AudioSettings.outputSampleRate);
		Reset ();
	}

	public void Reset ()
	{
		buffer_l = new float[bufferSize];
		buffer_r = new float[bufferSize];
		delayWriter = bufferSize - 1;
	}

	public override void NextSample (ref float sample_l, ref float sample_r)
	{
		if (effectEnabled) {
			// Reads the slot written delaySamples calls ago, wrapping past zero to the buffer end.
			delayReader = delayWriter - delaySamples;
			if (delayReader < 0) {
				delayReader += bufferSize;
			}
			indexCurrent = delayReader;
			indexPrevious = delayReader - 1;
			if (indexPrevious < 0) {
				indexPrevious += bufferSize;
			}

			dataCurrent_l = buffer_l [indexCurrent];
			dataCurrent_r = buffer_r [indexCurrent];
			dataFinal_l = sample_l + dataCurrent_l * feedbackLevel;
			dataFinal_r = sample_r + dataCurrent_r * feedbackLevel;
			buffer_l [delayWriter] = dataFinal_l;
			buffer_r [delayWriter] = dataFinal_r;
			// The wet signal averages the newly buffered value with the delayed sample scaled by
			// decayLevel.
			sample_l = ((1f - mixLevel) * sample_l + mixLevel * (dataFinal_l / 2 + dataCurrent_l * decayLevel / 2));
			sample_r = ((1f - mixLevel) * sample_r + mixLevel * (dataFinal_r / 2 + dataCurrent_r * decayLevel / 2));
			delayWriter++;
			if (delayWriter > bufferSize - 1) {
				delayWriter = 0;
			}
		}
	}

	public void SetDelay (float delay)
	{
		// Since bufferSize/4 is maxDelay seconds of samples, delay scales the maximum delay, so
		// 0.5 with a 0.25 s maximum gives 0.125 s.
		delaySamples = (int)(delay * bufferSize / 4f);
		Reset ();
	}

	public void SetDecay (float decay)
	{
		decayLevel = decay / 2;
		feedbackLevel = decay;
	}

	public void SetMixLevel (float mix)
	{
		mixLevel = Mathf.Clamp01 (mix);
	}
}
