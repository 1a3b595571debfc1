/*
 * Mixes the audio of a set of source objects into one output stream and measures its left and
 * right loudness. Start gathers the sources and gives each one a Channel component bound to its
 * index, plus a buffer in channels_data. It then plays a looping one-second clip on its own
 * AudioSource so that Unity calls OnAudioFilterRead here. That callback sums every buffer, scaled
 * by its level, into the output and derives vl and vr. ready stays false until all arrays exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class Mixer : MonoBehaviour {
	public GameObject[] channel_sources;
	public bool mute;
	[HideInInspector]
	public int num_channels;
	[HideInInspector]
	public float[] channel_levels;
	[HideInInspector]
	public float[][] channels_data;
	[HideInInspector]
	public bool ready = false;
	public List<GameObject> aSource_go;
	private int sourceCounter;

	public static int buffer_length;
	public static int buffer_count;
	public static int channels;
	public static int sampleRate;


	public float vl;
	public float vr;
	public float out_volumeLeft;
	public float out_volumeRight;

	void Start () {
		aSource_go = new List<GameObject> ();
		sourceCounter = 0;
		// Only the object named MixerForSeq fills channel_sources itself, from the Obj_clone
		// arrays of Line1 to Line8 in order. channel_sources must already be long enough to hold
		// all of them.
		if (gameObject == GameObject.Find ("MixerForSeq")) {
			for (int i = 1; i <= 8; i++) {
				for (int j = 0; j < GameObject.Find ("Line" + i).GetComponent<Linescr> ().Obj_clone.Length; j++) {
					channel_sources [sourceCounter] = GameObject.Find ("Line" + i).GetComponent<Linescr> ().Obj_clone [j];
					sourceCounter++;
				}
			}
		}
		foreach(GameObject go in channel_sources) {
			if(go == null) continue;
			aSource_go.Add (go);
			// The root is listed first, then the object of every AudioSource on it or below it,
			// inactive ones included.
			AudioSource[] audioSource = go.GetComponentsInChildren<AudioSource>(true);
			if (audioSource != null && audioSource.Length > 0) {
				foreach(AudioSource element in audioSource) {
					aSource_go.Add (element.gameObject);
				}
			}
		}
		num_channels = aSource_go.Count;

		AudioSettings.GetDSPBufferSize (out buffer_length, out buffer_count);
		sampleRate = AudioSettings.outputSampleRate;
		// 5.1 and 7.1 carry more channels than their enum values.
		channels = AudioSettings.speakerMode == AudioSpeakerMode.Mode7point1 ? 8 : AudioSettings.speakerMode == AudioSpeakerMode.Mode5point1 ? 6 : (int)AudioSettings.speakerMode;

		channel_levels = new float[num_channels];
		channels_data = new float[num_channels][];
		for(int i=0;i<num_channels;i++) {
			channel_levels[i] = 1;
			// Each buffer holds one DSP buffer of interleaved samples, e.g. 1024 frames * 2
			// channels = 2048 floats.
			channels_data[i] = new float[channels * buffer_length];
			Channel component = aSource_go[i].AddComponent<Channel>();
			component.Init(this, i);
		}

		this.gameObject.AddComponent<AudioSource> ();
		this.GetComponent<AudioSource>().playOnAwake = false;
		this.GetComponent<AudioSource> ().clip = AudioClip.Create ("dummy clip не трогать", sampleRate, channels, sampleRate, false, false);
		this.GetComponent<AudioSource>().loop=true;
		this.GetComponent<AudioSource> ().Play();

		// Set last because OnAudioFilterRead runs on the audio thread and could otherwise index
		// arrays that do not exist yet.
		ready = true;

	}

	
	void OnAudioFilterRead(float[] data, int channels) {
		if (ready) {
			// Output sample i is the sum of sample i of every channel buffer times its level, or 0
			// when muted. Each buffer must therefore be at least data.Length long.
			for(int i=0;i<data.Length;i++) {
				data[i] = 0;
				for(int j=0;j<num_channels;j++) {
					data[i] += (mute?0:1) * channel_levels[j]*channels_data[j][i];
				}
			}
			vl = vr = 0;
			// Steps one frame at a time, using the callback's own channels parameter; a mono
			// stream uses its single sample for both sides.
			for(int i=0;i<data.Length;i+=channels) {
				vl += data[i] * data[i];
				vr += channels > 1 ? data[i+1] * data[i+1] : data[i] * data[i];
			}
			// An example for stereo data of length 2048 with every left sample at 1.0: the sum is
			// 1024, divided by the 1024 frames gives 1, the square root is 1, and times 3 gives 3.
			vl = 3f*Mathf.Sqrt(vl/(data.Length/channels));
			vr = 3f*Mathf.Sqrt(vr/(data.Length/channels));
		}
	}
}
