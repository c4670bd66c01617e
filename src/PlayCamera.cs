/*
 * Pans the camera's parent by left-mouse drag so the grabbed world point follows the cursor, and
 * jumps back to a stored reset position while the right button is held.
 */
using UnityEngine;

public class PlayCamera : MonoBehaviour {
    Camera playCamera;
    Vector3 ResetCamera;
    Vector3 Origin;
    Vector3 Diference;
    bool Drag = false;

    // Use this for initialization
    void Start () {
        playCamera = this.GetComponent<Camera>();
        ResetCamera = this.transform.parent.position;
    }
    
    void LateUpdate () {
        if (Input.GetMouseButton(0))
        {
            // Origin is fixed at the press, while the offset is taken from the parent's current
            // position each frame, so setting parent = Origin - offset keeps the pressed point
            // under the cursor.
            Diference = playCamera.ScreenToWorldPoint(Input.mousePosition) - this.transform.parent.position;
            if(Drag == false)
            {
                Drag = true;
                Origin = playCamera.ScreenToWorldPoint(Input.mousePosition);
            }
        } else
        {
            Drag = false;
        }
        if(Drag == true)
        {
            this.transform.parent.position = Origin - Diference;
        }

        if(Input.GetMouseButton(1))
        {
            this.transform.parent.position = ResetCamera;
        }
    }

    public void setPosition( Vector3 pos )
    {
        transform.parent.position = pos;
        // The new position also becomes the reset target.
        ResetCamera = pos;
    }
}
