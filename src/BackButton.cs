/*
 * Pressing Escape calls the static onBackPressed handler. Awake sets that handler to quit the
 * application. Other code may replace it and restore the default with SetDefaultAction.
 */
using UnityEngine;
public class BackButton : MonoBehaviour {
	public  delegate void Func();
	public static Func onBackPressed;
	public static  Func defaultAction;
	
	private bool wasCalled = false;
	
	void Awake(){
		defaultAction = () => {
			Application.Quit();
		};
		SetDefaultAction();
	}
	
	// Use this for initialization
	void Start () {
	}
	
	public static void SetDefaultAction(){
		onBackPressed = defaultAction;
	}
	
	// Update is called once per frame
	void Update () {
		// While wasCalled is set, a held key calls the handler at most once every half second.
		if (Input.GetKey(KeyCode.Escape) && !wasCalled) {
			wasCalled = true;
			onBackPressed();
			Invoke ("SetWasCalledFalse", 0.5f);
		}
	}
	
	void SetWasCalledFalse(){
		wasCalled = false;
	}
}
