/*
 * Holds a game-started flag on a static instance set in Awake, and reloads scene 0 when Replay is
 * called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public bool isGameStarted;

    private void Awake()
    {
        instance = this;
    }

    public void Replay()
    {
        SceneManager.LoadScene(0);
    }
}
