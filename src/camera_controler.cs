/*
 * Keeps the camera within a box around the player, moving it only when the player passes an edge.
 */
using UnityEngine;

public class camera_controler : MonoBehaviour
{
		private player_controler player;
		public Vector2 vec_camera;
		public Vector2 vec_player;
		public int horizon;
		public int vertical;

		// Use this for initialization
		void Start ()
		{
				player = FindObjectOfType<player_controler> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
				vec_camera = transform.position;
				vec_player = player.transform.position;
				// Camera x stays within player x ± horizon; e.g. player at 10, horizon 3: camera
				// at 15 snaps to 13.
				if (vec_camera.x > vec_player.x + horizon) {
						transform.position = new Vector3 (vec_player.x + horizon, transform.position.y, transform.position.z);
				}
				if (vec_camera.x < vec_player.x - horizon) {
						transform.position = new Vector3 (vec_player.x - horizon, transform.position.y, transform.position.z);
				}
				// The top limit is 5 units looser, so the camera may sit higher above the player
				// than below.
				if (vec_camera.y > vec_player.y + vertical + 5) {
						transform.position = new Vector3 (transform.position.x, vec_player.y + vertical + 5, transform.position.z);
				}
				if (vec_camera.y < vec_player.y - vertical) {
						transform.position = new Vector3 (transform.position.x, vec_player.y - vertical, transform.position.z);
				}
		}
}
