/*
 * Sets the referenced UISlider to default_value at start and again on each double click.
 */
using UnityEngine;

public class UISliderDefaultPosition : MonoBehaviour {
    // config
    public UISlider slider;
    public float default_value = 0.5f;

    // init
    void Start() {
        slider.value = default_value;
    }

    // listeners
    void OnDoubleClick() {
        slider.value = default_value;
    }
}
