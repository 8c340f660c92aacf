// Stand-in for the SwipeControl script, an outside swipe script that can't be had: a horizontal drag
// of more than 50 pixels, released while controlEnabled, moves currentValue by one within 0..14
// (level1..level15); a drag to the left picks the next value.
using System;
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
	public int currentValue;
	public bool controlEnabled = true;
	private float startX;

	public virtual void Update ()
	{
		if (Input.GetMouseButtonDown(0))
			startX = Input.mousePosition.x;
		float drag = Input.mousePosition.x - startX;
		if (Input.GetMouseButtonUp(0) && controlEnabled && Math.Abs(drag) > 50)
			currentValue = Math.Clamp(currentValue - Math.Sign(drag), 0, 14);
	}
}
