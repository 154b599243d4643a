using UnityEngine;

/// <summary>
/// Keeps the number of monsters still alive in the level; get_hurt lowers it as each one dies.
/// </summary>
public class level_manager : MonoBehaviour
{
		public int count;
}
