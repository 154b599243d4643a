using UnityEngine;

/// <summary>
/// Thunder effect; KillSelf is meant to be called when its animation ends.
/// </summary>
public class thunder_attack : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{

		}

		public void KillSelf ()
		{
				Destroy (gameObject);
		}
}
