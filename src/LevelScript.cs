using UnityEngine;

public class LevelScript : MonoBehaviour
{
    void Awake()
    {
        Scripts.levelScript = this;
    }

    // Pauses without the pause window.
    public void PauseGame_NoWin()
    {
        // A scale of 0 stops scaled time. UnPauseGame_NoWin always restores 1, not any earlier
        // value.
        Time.timeScale = 0f;
    }

    public void UnPauseGame_NoWin()
    {
        Time.timeScale = 1f;
    }
}
