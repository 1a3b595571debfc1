/*
 * Plays clips for a sequencer line with a short fade between hits. ScrPlay starts a clip at once
 * when the source is idle. When a clip is already playing, ScrPlay queues the new one, and Update
 * fades the old one out before switching. Volume and pitch follow a global volume object and a
 * slider unless the cable sequencer flag is on.
 */
using UnityEngine;

public class SounderScr : MonoBehaviour
{
    public GameObject Obj_volume;
    public GameObject Obj_pitch;
    int V_back;
    int V_back_max = 5;
    AudioClip new_clip;

    float V_vol = 1;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<AudioSource>().isPlaying == true)
        {
            if (new_clip != null)
            {
                V_back--;
                if (V_back < 0)
                {
                    GetComponent<AudioSource>().clip = new_clip;
                    V_vol = 1;
                    GetComponent<AudioSource>().Play();
                    new_clip = null;
                }
                else
                {
                    // With V_back_max 5, volume steps through 0.8, 0.6, 0.4, 0.2 and 0, and the
                    // next Update starts the queued clip at full volume.
                    V_vol = (float)V_back / V_back_max;
                }
            }

            ScrUp();
        }
    }

    public void ScrPlay(AudioClip V_clip)
    {
        if (GetComponent<AudioSource>().isPlaying == true)
        {
            V_back = V_back_max;
            new_clip = V_clip;
        }
        else
        {
            new_clip = null;
            GetComponent<AudioSource>().clip = V_clip;
            V_vol = 1;
            ScrUp();
            GetComponent<AudioSource>().Play();
        }
    }
    private void ScrUp()
    {
        if (GLOBAL_VARIABLES.cabelSeqOn == false)
        {
            GetComponent<AudioSource>().volume = V_vol * Obj_volume.GetComponent<GlobalVolumeScript>().Volume;
            // A slider value from 0 to 1 maps pitch from 0.6 to 1.4.
            GetComponent<AudioSource>().pitch = 0.6f + 0.8f * Obj_pitch.GetComponent<UISlider>().value;
        }
    }
}
