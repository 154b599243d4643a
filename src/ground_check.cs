/*
 * Reports whether this trigger overlaps a collider tagged ground; the player and walking monsters
 * read isGrounded.
 */
using UnityEngine;

public class ground_check : MonoBehaviour
{
		public bool isGrounded;

		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{

		}

		void OnTriggerEnter2D (Collider2D other)
		{
				if (isGrounded == false && other.gameObject.tag == "ground") {
						isGrounded = true;	
				}
		}

		void OnTriggerStay2D (Collider2D other)
		{
				if (isGrounded == false && other.gameObject.tag == "ground") {
						isGrounded = true;	
				}
		}

		/// <summary>
		/// Leaving one ground collider clears the flag even while another overlaps; that one's next
		/// Stay call sets it back.
		/// </summary>
		void OnTriggerExit2D (Collider2D other)
		{
				if (isGrounded == true && other.gameObject.tag == "ground") {
						isGrounded = false;
				}
		}
}
