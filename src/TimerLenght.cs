using UnityEngine;

public class TimerLenght : MonoBehaviour {
	
	public static float timeToNextNote;		// note timers
	public static bool startTimer;			// flag for start
	
	// Use this for initialization
	void Start () {
		Init();
	}
	
	// Update is called once per frame
	void Update () {
		if(startTimer)
		{
			timeToNextNote += 1.0f * Time.deltaTime;
			
		}else
		{
			Init();
		}
	}
	
	private void Init()
	{
		timeToNextNote = 0f;
		startTimer = false;
	}
}
