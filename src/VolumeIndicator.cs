using UnityEngine;
// Получение уровня звука
public class VolumeIndicator : MonoBehaviour {
	
	public float vl, vr;		//Левый канал, правый канал
	private float alpha = 0.5f;		//some kind of transparency to smoothly change the volume (for experiments only)
	public float out_volumeLeft, out_volumeRight; // The values for output
	

	 void Start()
	 {
		 out_volumeLeft = 0;
		 out_volumeRight = 0;
	 }
	 
	 void OnAudioFilterRead(float [] data,int channels)
	 {
	     vl=0;
	     vr=0;
		 for(int i=0; i<data.Length; i+=channels) 		
		 {
		     vl+=data[i]*data[i]; 
		     vr+= channels > 1 ? data[i+1]*data[i+1] : data[i]*data[i]; 			
		 } 
		
		vl = 3*(Mathf.Sqrt(vl/(data.Length/channels))); 		//Middle
		vr = 3*(Mathf.Sqrt(vr/(data.Length/channels))); 		//Middle
	 }
}
