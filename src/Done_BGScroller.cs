/*
 * Slides the object left from its start position, wrapping every tileSizeZ units so the background
 * loops endlessly.
 */
using UnityEngine;

public class Done_BGScroller : MonoBehaviour {

 public float scrollSpeed;
 public float tileSizeZ;

 private Vector3 startPosition;

 void Start () {
 startPosition = transform.position;
 }

 void Update () {
 float newPosition = Mathf.Repeat (Time.time * scrollSpeed, tileSizeZ);
 transform.position = startPosition + Vector3.left * newPosition;
 }
}
