/*
 * Runs a fixed chain of five audio effects on whatever audio reaches this component, with their
 * settings driven by inspector fields. Start builds the effects and the list they run in, Update
 * copies the current field values into them every frame, and OnAudioFilterRead passes each sample
 * frame through the list on the audio thread. The ready flag links the two sides: it turns true
 * only after Start has built the list, and pause and destroy events turn it off so the filter
 * leaves the buffer untouched.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectRack:MonoBehaviour
{
    Distortion distortion;
    public bool distortion_enabled;
    [Range(0.0f, 1.0f)]
    public float dist_gain;
    [Range(0.0f, 1.0f)]
    public float dist_tone;
    [Range(0.0f, 1.0f)]
    public float dist_level;
    
    Delay delay;
    public bool delay_enabled;
    [Range(0.0f, 1.0f)]
    public float del_delay;
    [Range(0.0f, 1.0f)]
    public float del_decay;
    [Range(0.0f, 1.0f)]
    public float del_mix;
	/// <summary>
	/// Holds the last delay value applied, so Update can tell when del_delay has moved; it starts
	/// at 0, so a nonzero del_delay such as 0.3 triggers SetDelay and Reset on the first Update.
	/// </summary>
	private float delay_previous;
    
    Reverb reverb;
    public bool reverb_enabled;
    [Range(0.0f, 1.0f)]
    public float rev_decay;
    [Range(0.0f, 1.0f)]
    public float rev_mix;

    Equalizer eq;
    public bool eq_enabled;
    [Range(0.0f, 1.0f)]
    public float eq_low;
    [Range(0.0f, 1.0f)]
    public float eq_mid;
    [Range(0.0f, 1.0f)]
	public float eq_high;

    Compressor compressor;
    public bool compressor_enabled;
    [Range(0.0f, 1.0f)]
    public float com_thresh;
    [Range(0.0f, 1.0f)]
    public float com_rate;
    [Range(0.0f, 1.0f)]
    public float com_gain;

    /// <summary>
    /// Effects in processing order; Start fills it as distortion, delay, reverb, compressor, then
    /// equalizer, so the equalizer shapes the already compressed signal.
    /// </summary>
    List<SoundEffect> effects;

    [HideInInspector]
    public int sampleRate;      // Sample rate used by all effects.
    [HideInInspector]
    public int bufferSize;      // Size of the DSP buffers.
    [HideInInspector]
    public int numBuffers;      // Number of buffers in the DSP pipeline.

    [HideInInspector]
    public bool ready;

    /// <summary>
    /// Lets OnApplicationPause skip its first call, so that call cannot change ready.
    /// </summary>
    private bool start = true;

    void Awake(){
		sampleRate = AudioSettings.outputSampleRate;
		AudioSettings.GetDSPBufferSize (out bufferSize, out numBuffers);
    }

    void Start(){

        effects = new List<SoundEffect>();

        // Start overwrites the inspector's enable flags with true, so every effect begins switched
        // on, while the gain, tone, decay and mix fields keep their inspector values.
        distortion_enabled = true;
        delay_enabled = true;
        reverb_enabled = true;
        eq_enabled = true;
        compressor_enabled = true;
        
        distortion = new Distortion();
        distortion.SetDistortionMode(Distortion.DistortionMode.Linear);
        distortion.SetGain(dist_gain);
        distortion.SetTone(dist_tone);
        distortion.SetLevel(dist_level);
        distortion.effectEnabled = distortion_enabled;
		effects.Add(distortion);

        delay = new Delay(1f);
        delay.SetDelay(del_delay);
        delay.SetDecay(del_decay);
        delay.SetMixLevel(del_mix);
        delay.effectEnabled = delay_enabled;
		effects.Add(delay);

        reverb = new Reverb(8);
        reverb.SetDecay(rev_decay);
        reverb.SetMixLevel(rev_mix);
        reverb.effectEnabled = reverb_enabled;
		effects.Add(reverb);

        compressor = new Compressor();
        compressor.SetTreshold(com_thresh);
        compressor.SetRate(com_rate);
        compressor.SetGain(com_gain);
        compressor.effectEnabled = true;
		effects.Add(compressor);

        eq = new Equalizer(3);
        // The equalizer levels are forced to the middle value 0.5 here, discarding any inspector
        // setting, before being applied to bands 0, 1 and 2.
        eq_low = 0.5f;
        eq_mid = 0.5f;
        eq_high = 0.5f;
		eq.SetBandLevel(0, eq_low);
        eq.SetBandLevel(1, eq_mid);
        eq.SetBandLevel(2, eq_high);
		effects.Add(eq);
        eq.effectEnabled = true;

        // Set last so the audio callback never reaches the effects list before every effect is in
        // it.
        ready = true;
    }

    /// <summary>
    /// Pushes the fields into the effects every frame, so inspector edits take effect during play;
    /// enable flags are written only when they differ.
    /// </summary>
    void Update(){

        distortion.SetGain(dist_gain);
        distortion.SetTone(dist_tone);
        distortion.SetLevel(dist_level);
        if(distortion.effectEnabled !=distortion_enabled){
            distortion.effectEnabled = distortion_enabled;
        }

        // If the delay time changes call the Reset function to remove that effects delay line
        if(delay_previous != del_delay){
            delay.SetDelay(del_delay);
            delay.Reset();
            delay_previous = del_delay;
        }
		delay.SetDecay(del_decay);
        delay.SetMixLevel(del_mix);
        if(delay.effectEnabled != delay_enabled){
            delay.effectEnabled = delay_enabled;
        }

        reverb.SetDecay(rev_decay);
        reverb.SetMixLevel(rev_mix);
        if(reverb.effectEnabled != reverb_enabled){
            reverb.effectEnabled = reverb_enabled;
        }

        compressor.SetTreshold(com_thresh);
        compressor.SetRate(com_rate);
        compressor.SetGain(com_gain);
        if(compressor.effectEnabled != compressor_enabled){
            compressor.effectEnabled = compressor_enabled;
        }

		eq.SetBandLevel(0,eq_low);
		eq.SetBandLevel(1,eq_mid);
		eq.SetBandLevel(2,eq_high);
        if(eq.effectEnabled != eq_enabled){
            eq.effectEnabled = eq_enabled;
        }

    }

    /// <summary>
    /// The first call only clears start; later calls stop processing while paused and resume it
    /// when pauseStatus is false again.
    /// </summary>
    void OnApplicationPause(bool pauseStatus){

        if(start){
            start = false;
        }else{
            ready = !pauseStatus;
            Debug.Log("Paused " + pauseStatus);
        }
    }

    /// <summary>
    /// Stops the filter from touching the effects once the component is going away.
    /// </summary>
    void OnDestroy(){
        ready = false;
    }

	void OnAudioFilterRead(float[] data, int channels){

        // Make sure mixer is ready.
        // This is here because the filter callback sometimes runs when pasing and cause errors.
        if(ready){    
            // The loop steps one frame at a time; with two channels and 1024 floats it runs 512
            // times, and channels beyond the second are left as they came in.
            for (int i = 0; i < data.Length; i += channels){
                
                // Each frame is handled as a stereo pair, left at i and right at i+1; a mono frame
                // goes in as both and only its left comes back.
                float right = channels > 1 ? data[i+1] : data[i];
                NextSample(ref data[i], ref right);

                // Clamp the audio.
                data[i] = Mathf.Clamp(data[i], -1f, 1f);
                if(channels > 1) data[i+1] = Mathf.Clamp(right, -1f, 1f);
            }
        }
    }

    /// <summary>
    /// Feeds one stereo frame through each effect in list order, each taking the previous effect's
    /// output by reference; every effect's NextSample is called even when its effectEnabled is
    /// false.
    /// </summary>
    void NextSample(ref float sample_l, ref float sample_r){

        for(int i=0; i<effects.Count; i++){
            effects[i].NextSample(ref sample_l, ref sample_r);
        }
    }
}
