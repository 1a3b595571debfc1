/*
 * Captures each audio buffer passing through this object's filter into the mixer's slot for
 * channel_index, then zeroes it; Init must run first.
 */
using UnityEngine;

public class Channel : MonoBehaviour {
	[HideInInspector]
	public int channel_index;
	[HideInInspector]
	public Mixer mixer;

	public void Init( Mixer mixer, int index )
	{
		this.mixer = mixer;
		this.channel_index = index;
	}
	
	// Use this for initialization
	void Start () {
	
	}

	void OnAudioFilterRead( float[] data, int channels )
	{
		for( int i = 0; i < data.Length; i++ )
		{
			mixer.channels_data[ channel_index ][ i ] = data[ i ];
			data[ i ] = 0.0F;
		}
	}


}
