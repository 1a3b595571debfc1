/*
 * Plays a sound from a button. A looping source starts at once but muted, and presses toggle it on
 * and off; a one-shot source restarts on each press. Each frame, volume is recomputed from the
 * source's own volume, the mute factor and a global volume. A texture state chosen there is
 * applied on the physics tick.
 */
using UnityEngine;

public class ScrButton : MonoBehaviour
{
    public GameObject Obj_volume;
    public Texture OnTexture;
    Texture OffTexture;
    float Volume = 1;
    float V_volume_loop = 1;
    int V_tex_state;
    // Use this for initialization
    void Start()
    {
        Volume = GetComponent<AudioSource>().volume;
        OffTexture = GetComponent<UITexture>().mainTexture;

        if (GetComponent<AudioSource>().loop == true)
        {
            // A zero factor keeps the loop running silently, so unmuting resumes it without
            // restarting the clip.
            V_volume_loop = 0;
            GetComponent<AudioSource>().Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        Scr_GlobalVolume_update();
    }
    private void Scr_GlobalVolume_update()
    {
        GetComponent<AudioSource>().volume = Volume * V_volume_loop * Obj_volume.GetComponent<GlobalVolumeScript>().Volume;

        // State 2 shows the original texture when stopped or muted, and state 1 shows OnTexture
        // while audible.
        if (GetComponent<AudioSource>().isPlaying == false || V_volume_loop == 0)
            V_tex_state = 2;
        else
            V_tex_state = 1;
    }
    private void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            if (GetComponent<AudioSource>().loop == true)
                OnPressDownLoop();
            else
                OnPressDownOneShot();
        }
    }
    private void OnPressDownLoop()
    {
        if (V_volume_loop == 1)
            V_volume_loop = 0;
        else
            V_volume_loop = 1;
    }
    private void OnPressDownOneShot()
    {
        GetComponent<AudioSource>().Play();
    }

    void FixedUpdate()
    {
        if (V_tex_state == 1)
            GetComponent<UITexture>().mainTexture = OnTexture;
        if (V_tex_state == 2)
            GetComponent<UITexture>().mainTexture = OffTexture;
    }
}
