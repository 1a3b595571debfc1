using UnityEngine;

public class ReplaceMixerChanels : MonoBehaviour {
	
	private GameObject anchorPanel;
	
	// Use this for initialization
	void Start () {
		anchorPanel = GameObject.Find("ChanelAnchor");
		
		//Get anchor width and global translation position
		float width = anchorPanel.GetComponent<UIWidget>().width;
		float PosX = (width/2)* -1;
		PosX += width/8.5f;  //To change the initial position by this line increase number
		
		if(gameObject == anchorPanel)
		{
			for(int i = 1; i <=5; i++)
			{
				transform.FindChild("Line Anchor"+i).transform.localPosition = new Vector3(PosX, -1, 0);
				transform.FindChild("Line Anchor"+i).GetComponent<UIWidget>().width = (int)(width*(11/56f));
				PosX += width/(5.2f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
