using UnityEngine;

public class Timer : MonoBehaviour
{
    // Set in the scene as the match length.
    public float timeRemaining;

    void Update()
    {
        // Counts down only while the game is started, and stops at zero.
        if (GameController.Instance.gameStarted)
        {
            timeRemaining = Mathf.Max(timeRemaining - Time.deltaTime, 0);
        }
    }
}
