using UnityEngine;

/// <summary>
/// Ice effect; killself is meant to be called when its animation ends.
/// </summary>
public class ice_attack : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void killself ()
		{
				Destroy (gameObject);
		}
}
