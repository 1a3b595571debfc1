/*
 * Activates nine Inspector-assigned objects at start; an unassigned field makes its SetActive call
 * throw, which stops the objects after it from being turned on.
 */
using UnityEngine;

public class EnableObjects : MonoBehaviour
{ 
    public GameObject GO1;
    public GameObject GO2;
    public GameObject GO3;
    public GameObject GO4;
    public GameObject GO5;
    public GameObject GO6;
    public GameObject GO7;
    public GameObject GO8;
    public GameObject GO9;
    void Start()
    {
        GO1.SetActive(true);
        GO2.SetActive(true);
        GO3.SetActive(true);
        GO4.SetActive(true);
        GO5.SetActive(true);
        GO6.SetActive(true);
        GO7.SetActive(true);
        GO8.SetActive(true);
        GO9.SetActive(true);
    }
    void Update()
    {

    }
}
