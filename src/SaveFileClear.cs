/*
 * Setting Clear erases all PlayerPrefs on the next frame, then resets the flag.
 */
using UnityEngine;

public class SaveFileClear : MonoBehaviour
{
    public bool Clear;
    void Start()
    {

    }
    void Update()
    {
        if (Clear == true)
        {
            PlayerPrefs.DeleteAll();
            Clear = false;
        }

    }
}
