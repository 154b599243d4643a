using UnityEngine;

/// <summary>
/// Moves the brush collider to the mouse; it only touches rune points while the left button is
/// held.
/// </summary>
public class brush_controler : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		void FixedUpdate ()
		{
				// Input.mousePosition is in screen pixels, so this only lines up with a
				// screen-space canvas.
				transform.position = Input.mousePosition;
				if (Input.GetMouseButton (0)) {
						GetComponent<CircleCollider2D> ().enabled = true;
				} else {
						GetComponent<CircleCollider2D> ().enabled = false;
				}
		}
}
