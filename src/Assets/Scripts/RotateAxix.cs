/*
 * Turns the object about the screen's z axis to follow a mouse drag around its screen position,
 * with the same grab-offset angle math as DragRotation but no events or side effects.
 */
using UnityEngine;

public class RotateAxix : MonoBehaviour
{

    float baseAngle;

    void OnMouseDown()
    {
        Debug.Log("123");
        Vector3 screenPosition = Camera.main.WorldToScreenPoint(transform.position);
        screenPosition = Input.mousePosition - screenPosition;
        baseAngle = Mathf.Atan2(screenPosition.y, screenPosition.x) * Mathf.Rad2Deg;
        // Subtracting the object's current angle means the first drag frame keeps its rotation
        // instead of snapping to the mouse direction.
        baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
    }

    void OnMouseDrag()
    {
        Vector3 screenPosition = Camera.main.WorldToScreenPoint(transform.position);
        screenPosition = Input.mousePosition - screenPosition;
        float angle = Mathf.Atan2(screenPosition.y, screenPosition.x) * Mathf.Rad2Deg - baseAngle;
        transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
