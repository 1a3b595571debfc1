/*
 * Toggles playback on each press: it flips the flag and pushes it to the Table via SetPlay. The
 * sprite shows normal while playing and disabled while stopped.
 */
using UnityEngine;

public class PlayScr : MonoBehaviour
{
    public Texture Tx_off;
    public Texture Tx_on;

    bool isPlay, isPress;
    // Use this for initialization
    public GameObject Obj_main;

    void Start()
    {

    }
    void Update()
    {
  
    }
    private void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            // The flag starts false, so the first press starts playback.
            isPlay = !isPlay;
            Obj_main.GetComponent<TableScr>().SetPlay(isPlay);
            if (isPlay == true)
            {
                GetComponent<UISprite>().spriteName = "btn_seq-play_normal";
            }
            else
            {
                GetComponent<UISprite>().spriteName = "btn_seq-play_disabled";
            }
        }
    }
}
