/*
 * Pressing this object asks the Table component to clear its selected line.
 */
using UnityEngine;

public class EraseScr : MonoBehaviour
{

    public GameObject Obj_main;
    private void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            Obj_main.GetComponent<TableScr>().EraseThisLine();
        }
    }
}
