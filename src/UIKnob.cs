/*
 * Turns a foreground transform as a rotary knob whose 0–1 value maps linearly onto
 * min_angle..max_angle. Vertical drags add delta.y × drag_amount, and a double click restores
 * default_value. Every set clamps the value, rotates the foreground and fires OnValueChange.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIKnob : MonoBehaviour {
    // config
    public Transform foreground;
    public float min_angle                      = -135.0f;
    public float max_angle                      =  135.0f;
    public float drag_amount                    =    0.005f;
    [Range(0.0f,1.0f)]  public float default_value                      =    0.0f;
    [Range(0.0f,1.0f)]  public float collider_scale             =    1.0f;
    public List<EventDelegate> OnValueChange    = new List<EventDelegate>();

    // state
    private Vector3 pos;
    private float _angle;

    void Start() {
        // colider
        SphereCollider colid    = gameObject.GetComponent<SphereCollider>();
        if (colid == null) {
            colid               = gameObject.AddComponent<SphereCollider>();
        }
        // The width is halved in integer arithmetic and then scaled, so width 100 with scale 0.8
        // gives a radius of 40.
        colid.radius            = foreground.GetComponent<UISprite>().width / 2 * collider_scale;

        // init
        value                   = default_value;
    }

    public float value {
        get {
            return (_angle - min_angle) / (max_angle - min_angle);
        }
        set {
            float _value        = 0.0f;
            // Out-of-range input is clamped, so 1.3 becomes 1, which with the default angles means
            // 135 degrees.
            if (value < 0.0f) {
                _value          = 0.0f;
            } else if (value > 1.0f) {
                _value          = 1.0f;
            } else {
                _value          = value;
            }

            angle               = min_angle + (max_angle - min_angle) * _value;
            Notify();
        }
    }

    private float angle {
        get {
            return _angle;
        }
        set {
            // Rotates by the old angle minus the new one before storing it, so the turn is
            // relative to the current orientation.
            foreground.RotateAround (foreground.position, new Vector3(0.0f, 0.0f, 1.0f), _angle - value);
            _angle              = value;
        }
    }

    //---- events listners
    void OnDrag(Vector2 delta) {
        value                   += delta.y * drag_amount;
    }

    void OnDoubleClick() {
        value                   = default_value;
    }

    //---- events caller
    private void Notify() {
        if (EventDelegate.IsValid (OnValueChange)) {
            EventDelegate.Execute (OnValueChange);
        }
    }
}
