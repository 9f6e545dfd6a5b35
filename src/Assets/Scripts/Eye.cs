/*
 * Each frame moves the object toward the mouse's world point, starting from the local position
 * saved in Start and kept within 0.1 units of it.
 */
using UnityEngine;

public class Eye : MonoBehaviour
{

    public Vector3 lensOriginalPlace;
    // Use this for initialization
    void Start()
    {
        lensOriginalPlace = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 posi = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        posi.z = 0;
        Vector3 offset = posi - lensOriginalPlace;
        offset = Vector3.ClampMagnitude(offset, 0.1f);
        gameObject.transform.localPosition = lensOriginalPlace + offset;
    }

}
