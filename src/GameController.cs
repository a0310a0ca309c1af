using UnityEngine;

/// <summary>
/// Per-scene game state; a reloaded WORLD_MP starts with a fresh one.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController instance;

    public bool PlayerDead = false;
    public bool pausedInput = false;

    void Awake()
    {
        instance = this;
    }
}
