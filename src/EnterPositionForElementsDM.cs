/*
 * Lays out Key1 to Key16 in a row across the DMPanelBackground widget at scene start.
 */
using UnityEngine;

public class EnterPositionForElementsDM : MonoBehaviour {




	GameObject anchorPanel ;


	
	// Use this for initialization
	void Start () {

		anchorPanel = GameObject.Find("DMPanelBackground");

		float width = anchorPanel.GetComponent<UIWidget>().width;

		// Starts at the left edge plus width/30, stepping width/17: for width 1700, keys run from
		// about -793 in steps of 100.
		float keyX = width/2 * (-1) + width/30;

		for (int i = 1; i < 17; i++) // 1..16
		{

			GameObject.Find("Key" + i).transform.localPosition = new Vector3(keyX, -1, 0);

			keyX+= width/17;
		}

	}
	
	// Update is called once per frame
	void Update () 
	{


		
	}


	void OnPress(bool pressed)
	{ 
		
		if(pressed)
		{


		}
	}
}
