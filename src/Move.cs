/*
 * Makes the object follow the pointer while the left button is held, placing it at the pointer's
 * position as a fraction of the screen with z fixed at 10.
 */
using UnityEngine;

[System.Serializable]
public class Move : MonoBehaviour
{
	public float speed = 1.5f;
	public float rotationSpeed = 90;
	private Vector3 pos;
	private Quaternion qTo;
	public bool down;
	// Use this for initialization
	public virtual void Start ()
	{
		pos = transform.position;
		qTo = transform.rotation;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0)) {
			pos = Input.mousePosition;
			down = true;
			pos.z = transform.position.z - Camera.main.transform.position.z;
			pos = Camera.main.ScreenToWorldPoint(pos);
		}
		if (Input.GetMouseButtonUp(0)) {
			down = false;
		}
		if (down) {
			pos.x = pos.x + 3;
			if (!(transform.position.y >= 7)) {
				pos.y = pos.y + 1;
			}
			else {
				if (!(transform.position.y <= 7)) {
					pos.y = 7;
				}
			}
			// Height is clamped to 9 to 94 percent, e.g. a pointer at y 540 on a 1080-pixel screen
			// gives 0.5.
			float normalizedScreenY = Mathf.Clamp(Input.mousePosition.y / Screen.height, 0.09f, 0.94f);
			transform.position = new Vector3(Input.mousePosition.x / Screen.width, normalizedScreenY, 10);
		}
	}
}
