/*
 * Stores the latest press state and drag delta, then runs the matching EventDelegate list so
 * listeners can read pressed or delta from this component.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof (BoxCollider))]
public class UIDragModule : MonoBehaviour {
	// events
    public List<EventDelegate> onPress;
    public List<EventDelegate> onDrag;

    // state
    [HideInInspector] public bool pressed       = false;
    [HideInInspector] public Vector2 delta      = Vector2.zero;

    // init
    void Start() {
        pressed = false;
        delta = Vector2.zero;
    }

    void OnPress(bool pressed) {
        this.pressed = pressed;
        EventDelegate.Execute(onPress);
    }

    void OnDrag(Vector2 delta) {
        this.delta = delta;
        EventDelegate.Execute(onDrag);
    }
}
