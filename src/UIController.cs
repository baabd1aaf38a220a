/*
 * Drives the on-screen HUD: toggles the intro panel and center message, writes team scores, and
 * each frame while the game runs rewrites the countdown from GameController's timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour {

    //Lol Singleton
    private static UIController _instance;
    public static UIController Instance
    {
        get
        {
            // Found on first access and cached, so a UIController must exist in the scene before
            // Instance is read.
            if (_instance == null)
            {
                _instance = FindObjectOfType<UIController>();
            }
            return _instance;
        }
    }

    //Fields
    public GameObject intro;
    public GameObject score;

    public Text centerText;
    public Text timeRemainingText;
    public Text TeamAScoreText, TeamBScoreText;

    //Methods

    public void ShowIntro()
    {
        intro.gameObject.SetActive(true);
        HideCenterText();
    }

    public void HideIntro()
    {
        if (intro.gameObject.activeSelf)
        {
            intro.gameObject.SetActive(false);
        }
    }

    public void ShowCenterText(string text)
    {
        centerText.gameObject.SetActive(true);
        centerText.text = text;
    }

    public void HideCenterText()
    {
        centerText.gameObject.SetActive(false);
    }

    public void SetScore(Vars.Team team, int score)
    {
        // Any team other than A, meaning B, updates the blue label.
        if (team == Vars.Team.A)
        {
            TeamAScoreText.text = "Red Team: " + score;
        }
        else
        {
            TeamBScoreText.text = "Blue Team: " + score;
        }
    }

    void Update()
    {
        if (GameController.Instance.gameStarted)
        {
            float t = GameController.Instance.Timer.timeRemaining; ;

            // For t = 125.7, minutes is Floor(2.095) = 2, giving "02", and seconds is Floor(5.7) =
            // 5, giving "05", so the label reads 02:05.
            string minutes = Mathf.Floor(t / 60).ToString("00");
            string seconds = Mathf.Floor(t % 60).ToString("00");
            timeRemainingText.text = "Time Remaining: " + minutes + ":" + seconds;
        }
    }

}
