/*
 * Hides the three spell panels at scene start and shows one on request after resetting its trace
 * state.
 */
using UnityEngine;

public class Canvas_controler : MonoBehaviour
{
		public GameObject thunder;
		public GameObject ice;
		public GameObject fire;
		// Use this for initialization
		void Start ()
		{
				fire.SetActive (false);
				ice.SetActive (false);
				thunder.SetActive (false);
		}
	
		// Update is called once per frame
		void Update ()
		{

		}

		public void Ice ()
		{
				// Unity runs Start once per component, so calling it here resets a reused panel.
				ice.GetComponent<ice_path> ().Start ();
				ice.SetActive (true);
		}

		public void Thunder ()
		{
				thunder.GetComponent<thunder_path> ().Start ();
				thunder.SetActive (true);
		}

		public void Fire ()
		{
				fire.GetComponent<fire_path> ().Start ();
				fire.SetActive (true);
		}
}
