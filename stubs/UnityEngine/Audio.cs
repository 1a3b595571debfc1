// Stand-in for the Unity engine (not Unity itself): audio clips and sources that render one stereo
// buffer a frame through their object's filters, the audio settings, colliders and the camera.
// The sound device at the end of the chain is not rebuilt.
using System;

namespace UnityEngine
{
	public enum AudioSpeakerMode { Stereo = 2, Mode5point1 = 5, Mode7point1 = 6 }

	public static class AudioSettings
	{
		public static int outputSampleRate { get { return 48000; } }
		public static AudioSpeakerMode speakerMode { get { return AudioSpeakerMode.Stereo; } }
		public static void GetDSPBufferSize(out int bufferLength, out int numBuffers) { bufferLength = 1024; numBuffers = 4; }
	}

	public class AudioClip : Object
	{
		[NonSerialized] float[] data;
		public int samples, channels, frequency;

		/// <summary>A silent clip; SetData fills it.</summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
		}

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			return Create(name, lengthSamples, channels, frequency, stream);
		}

		public bool SetData(float[] values, int offsetSamples)
		{
			Array.Copy(values, 0, data, offsetSamples * channels, Math.Min(values.Length, data.Length - offsetSamples * channels));
			return true;
		}

		internal float Sample(int frame, int channel) { return data[frame * channels + Math.Min(channel, channels - 1)]; }
	}

	public class AudioSource : Behaviour
	{
		AudioClip audioClip;
		float audioVolume = 1, pan;
		[NonSerialized] bool playing;
		[NonSerialized] double position;
		public float pitch = 1;
		public bool loop;
		public bool playOnAwake;

		/// <summary>A new clip stops the source.</summary>
		public AudioClip clip
		{
			get { return audioClip; }
			set { if (value != audioClip) { playing = false; position = 0; } audioClip = value; }
		}

		public float volume { get { return audioVolume; } set { audioVolume = Mathf.Clamp01(value); } }
		public float panStereo { get { return pan; } set { pan = Mathf.Clamp(value, -1f, 1f); } }
		public bool isPlaying { get { return playing; } }

		public float time
		{
			get { return audioClip == null ? 0 : (float)(position / audioClip.frequency); }
			set { if (audioClip != null) position = value * audioClip.frequency; }
		}

		public void Play()
		{
			if (audioClip == null) return;
			if (playing) position = 0;
			playing = true;
		}

		public void Stop() { playing = false; position = 0; }

		/// <summary>One stereo DSP buffer from the clip, times volume, with the pan; a one-shot stops at its end.</summary>
		internal float[] Render()
		{
			int length, count;
			AudioSettings.GetDSPBufferSize(out length, out count);
			float[] data = new float[length * 2];
			double step = pitch * audioClip.frequency / AudioSettings.outputSampleRate;
			float left = pan > 0 ? 1 - pan : 1, right = pan < 0 ? 1 + pan : 1;
			for (int i = 0; i < length && playing; i++)
			{
				int frame = (int)position;
				if (frame >= audioClip.samples)
				{
					if (!loop) { Stop(); break; }
					position -= audioClip.samples;
					frame = (int)position;
				}
				data[2 * i] = audioClip.Sample(frame, 0) * audioVolume * left;
				data[2 * i + 1] = audioClip.Sample(frame, 1) * audioVolume * right;
				position += step;
			}
			return data;
		}
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	/// <summary>An orthographic camera: the screen's centre is at 0, half the screen's height is one unit.</summary>
	public class Camera : Behaviour
	{
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = Screen.height / 2f;
			return new Vector3((p.x - Screen.width / 2f) / unit, (p.y - Screen.height / 2f) / unit, p.z);
		}
	}
}
