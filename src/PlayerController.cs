using UnityEngine;

/// <summary>
/// The player's controls on the plane. GameUI turns them off on the stop and dead screens, and on
/// again while playing.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public bool Active = true;
}
