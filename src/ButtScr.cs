/*
 * Holds one step cell's state and redraws the cell on the physics tick only when that state has
 * changed. Pressing the cell forwards presses to the preset and key objects that match its line
 * and position by name.
 */
using UnityEngine;

public class ButtScr : MonoBehaviour
{
    int V_stat_max = 1;
    int V_stat;
    int V_old_stat;

    public int line;
    public int position;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void FixedUpdate()
    {
        // Comparing with the previous value limits sprite writes to ticks where the state actually
        // changed.
        if (V_old_stat != V_stat)
        {
            V_old_stat = V_stat;
            if (V_stat == 0)
            {
                GetComponent<UISprite>().spriteName = "btn_seq-dot_normal";
            }
            else if (V_stat == 1)
            {
                GetComponent<UISprite>().spriteName = "btn_seq-dot_selected";
            }
            else if (V_stat == 2)
            {
                transform.GetChild(0).GetComponent<UISprite>().color = new Vector4(0.2f, 0.4f, 1, 1);
            }
            else if (V_stat == 3)
            {
                transform.GetChild(0).GetComponent<UISprite>().color = new Vector4(1, 0.7f, 0.1f, 1);
            }
        }
    }

    public void SetStat(int V_s)
    {
        V_stat = V_s;
        // With V_stat_max at 1, any value above 1 resets to 0, so stepping 0, 1, 2 gives 0, 1, 0;
        // negative values are kept.
        if (V_stat > V_stat_max)
        {
            V_stat = 0;
        }
    }
    public int GetStat()
    {
        return V_stat;
    }
    private void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            GameObject.Find("Preset" + line).GetComponent<PresetChoose>().OnPress(true);
            GameObject.Find("Key" + position).GetComponent<KeyScr>().OnPress(true);
        }
    }
}
