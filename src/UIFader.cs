using UnityEngine;

[RequireComponent(typeof(Collider))]
public class UIFader : MonoBehaviour
{
    private const float DRAG_SCALE = 0.005f;

    // 0 is leftmost/bottom, 1 is rightmost/top (depending on where angle0/angle1 are pointing)
    public float value = 0.0f;		// 0.0 ~ 1.0

    public float angleAt0 = 0.0f; 
    public float angleAt1 = 0.0f;


    void Start()
    {
        Update();
    }

    void Update()
    {
        Quaternion angle = Quaternion.Euler(
            0.0f,
            0.0f,
            angleAt0 + value * (angleAt1 - angleAt0));
        transform.localRotation = angle; 
    }

    void OnDrag(Vector2 delta) // The drag event sends only one parameter, a Vector2 
    {
        value += delta.magnitude * DRAG_SCALE * Mathf.Sign(delta.y != 0 ? delta.y : delta.x);
        
        if (value > 1.0f)
        {
            value = 1.0f;
        }

        if (value < 0.0f)
        {
            value = 0.0f;
        }     
    }

}
