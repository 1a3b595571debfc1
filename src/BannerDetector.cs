using UnityEngine;

public class BannerDetector : MonoBehaviour {
    /// <summary>
    /// if banner defined in ads manager - align to banner
    /// </summary>
    public bool hasBanner;

    // Use this for initialization
    void Start()
    {
        if(hasBanner)
        {
            //size of screen
            float V_x=Mathf.Min(GameObject.Find("background").GetComponent<UIWidget>().height,
                GameObject.Find("background").GetComponent<UIWidget>().width);
            //size of banner
            float V_new_x=(V_x*50.0f)/320;
            //align
            GetComponent<UIWidget>().topAnchor.absolute=(int)(V_new_x);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
