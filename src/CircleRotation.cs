using UnityEngine;

public class CircleRotation : MonoBehaviour {
	public float RotationSpeed;
	public bool Clockwise, Enable;
	
	// Use this for initialization
	void Start () {
		Enable = false;
		
		if(Clockwise)
		{
			RotationSpeed *= -1;
		}
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if(Enable)
		{
			transform.Rotate(new Vector3(0,0,RotationSpeed));
		}
	}
	public void StopRotation()
	{
		Enable = false;
	}
	
	public void StartRotation()
	{
		Enable = true;
	}
}
