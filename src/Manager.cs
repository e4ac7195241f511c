using UnityEngine;

/// <summary>
/// The base of the game's managers.
/// </summary>
public class Manager : MonoBehaviour
{
}
