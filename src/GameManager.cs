using UnityEngine;

/// <summary>
/// The game's manager. GameUI only looks it up.
/// </summary>
public class GameManager : MonoBehaviour
{
}
