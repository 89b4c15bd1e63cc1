/*
 * Creates a fresh Player in Awake; MapLevel reads that player's CurLevel.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour
{
    public static PlayerManager Instance;

    public Player player;

    public int MapLevel
    {
        get
        {
            return player.CurLevel;
        }
    }

    void Awake()
    {
        Instance = this;
        player = new Player();
    }
}
