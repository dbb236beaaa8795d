/*
 * Drives the game's screen flow: the title and play button, the score label, the pause menu, the
 * sound toggle and the game-over panel with its high score check. Awake publishes the instance and
 * wires the buttons, and Start then reads PlayerPrefs to tell a first launch from a later one.
 * After play, GameManager and other code reach this class through the static instance to update
 * the score and report game over. Scores and the sound setting persist through PlayerPrefs keys
 * taken from GamePrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Monetization;
using UnityEngine.Advertisements;
using UnityEngine.Advertisements.Android;
using System;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is only valid once this component has woken.
    /// </summary>
    public static UIManager instance;
    public static bool isPaused;

    public GameObject ClickButtonFX;

    public Text scoreText;
    public GameObject Title;

    public Button playButton, pauseButton;
    public GameObject pauseMenu;
    public Button resumeButton, quitButton;
    public GameObject gameOverPanel;
    public Button returnButton;
    public Button soundFXOnButton, soundFXOffButton;
    public GameObject HighScoreText;
    public GameObject HighScorePanel;
    public Text HighScoreMainScreen;

    public GameObject AdManager;

    // Start is called before the first frame update
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The GamePlayed key marks that the game has launched before. On first launch it stores
        // MusicFX as 1 and hides the high score panel, which would otherwise show the default 0.
        if (!PlayerPrefs.HasKey(GamePrefs.GamePlayed))
        {
            PlayerPrefs.SetInt(GamePrefs.MusicFX, 1);
            PlayerPrefs.SetInt(GamePrefs.GamePlayed, 1);

            HighScorePanel.SetActive(false);
        }
        else 
        {
            HighScorePanel.SetActive(true);
            HighScoreMainScreen.text = PlayerPrefs.GetInt(GamePrefs.HighScore).ToString();
        }
    }

    private void Awake()
    {
        instance = this;

        playButton.onClick.AddListener(OnStartPlay);
        pauseButton.onClick.AddListener(PauseGame);
        resumeButton.onClick.AddListener(UnPauseGame);
        soundFXOnButton.onClick.AddListener(SoundFxOn);
        soundFXOffButton.onClick.AddListener(SoundFxOff);
        quitButton.onClick.AddListener(QuitGame);
    }

    public void OnStartPlay()
    {
        Instantiate(ClickButtonFX, transform.position, Quaternion.identity);

        Title.SetActive(false);
        // Removing the listeners makes the play button work once per scene load.
        playButton.onClick.RemoveAllListeners();
        playButton.gameObject.SetActive(false);
        pauseButton.gameObject.SetActive(true);
        HighScorePanel.SetActive(false);
        SetScoreText("0");
        GameManager.instance.isGameStarted = true;
    }
    

    public void SetScoreText(string score)
    {
        scoreText.text = score;
    }


    public void OnGameOver()
    {
        // The ad call below runs at once, while the panel waits two seconds.
        StartCoroutine(GameOverCoroutine());
        Debug.Log("netx level...........");
        SigmobAd.instance.PlayRewardAd(() => { }, null);
    }

    IEnumerator GameOverCoroutine()
    {
        // WaitForSeconds uses scaled time, so pausing inside this delay holds back the panel.
        yield return new WaitForSeconds(2f);
        gameOverPanel.SetActive(true);
        pauseButton.gameObject.SetActive(false);
        // Convert.ToInt32 throws if the label is not numeric, so score text must come only as
        // digits through SetScoreText.
        PlayerPrefs.SetInt(GamePrefs.CurrentScore, Convert.ToInt32(scoreText.text));
        returnButton.onClick.AddListener(GameManager.instance.Replay);
        IsHighScore();
        AdManager.SetActive(true);
    }

    void IsHighScore()
    {
        // Only a strictly higher score counts, and a missing key reads as 0. For example, with 12
        // against 10 the code stores 12 and shows the text, but a tie of 10 leaves it hidden.
        if (PlayerPrefs.GetInt(GamePrefs.CurrentScore) > PlayerPrefs.GetInt(GamePrefs.HighScore))
        {
            HighScoreText.SetActive(true);
            PlayerPrefs.SetInt(GamePrefs.HighScore, PlayerPrefs.GetInt(GamePrefs.CurrentScore));
        }
        else
        {
            HighScoreText.SetActive(false);
        }
    }

    public void PauseGame()
    {
        Instantiate(ClickButtonFX, transform.position, Quaternion.identity);

        isPaused = true;
        // A time scale of 0 freezes scaled-time updates and physics until UnPauseGame sets it back
        // to 1.
        Time.timeScale = 0f;
        pauseMenu.SetActive(true);
    }

    public void UnPauseGame()
    {
        Instantiate(ClickButtonFX, transform.position, Quaternion.identity);

        isPaused = false;
        Time.timeScale = 1f;
        pauseMenu.SetActive(false);
    }

    public void SoundFxOn()
    {
        Instantiate(ClickButtonFX, transform.position, Quaternion.identity);

        soundFXOnButton.gameObject.SetActive(false);
        soundFXOffButton.gameObject.SetActive(true);
        // Clicking the on button stores 0 and swaps which button is shown. SoundFxOff stores 1.
        PlayerPrefs.SetInt(GamePrefs.MusicFX, 0);
    }
    public void SoundFxOff()
    {
        Instantiate(ClickButtonFX, transform.position, Quaternion.identity);

        soundFXOnButton.gameObject.SetActive(true);
        soundFXOffButton.gameObject.SetActive(false);
        PlayerPrefs.SetInt(GamePrefs.MusicFX, 1);
    }

    public void QuitGame()
    {
        Instantiate(ClickButtonFX, transform.position, Quaternion.identity);

        Debug.Log("Quit");
        Application.Quit();
    }
}
