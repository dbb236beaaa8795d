/*
 * Drives UIManager through its buttons' onClick listeners and its public methods on a freshly
 * built scene. The tests check which objects are active, Time.timeScale and stored prefs. xUnit
 * runs the constructor before each test, so every test starts with a new scene.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class UIManagerTests
{
    static UIManager ui => UIManager.instance;

    public UIManagerTests()
    {
        // With no prefs file, the high score and sound setting start unset. Time is set running,
        // and loader is set so LoadScene can rebuild the scene.
        File.Delete("PlayerPrefs.txt");
        Time.timeScale = 1f;
        SceneManager.loader = Program.Load;
        Program.Load(0);
    }

    [Fact]
    public void PlayStartsTheRunOnce()
    {
        ui.playButton.onClick.Invoke();
        Assert.True(GameManager.instance.isGameStarted);
        Assert.Equal("0", ui.scoreText.text);
        ui.SetScoreText("5");
        // A second Play must leave the score alone, so "5" stays.
        ui.playButton.onClick.Invoke();
        Assert.Equal("5", ui.scoreText.text);
    }

    [Fact]
    public void PauseStopsTimeAndResumeStartsIt()
    {
        ui.pauseButton.onClick.Invoke();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(ui.pauseMenu.activeSelf);
        ui.resumeButton.onClick.Invoke();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SoundButtonsSwapAndStoreMusicFX()
    {
        ui.soundFXOnButton.onClick.Invoke();
        Assert.True(ui.soundFXOffButton.gameObject.activeSelf);
        // Turning sound off stores 0 under MusicFX, and turning it back on stores 1.
        Assert.Equal(0, PlayerPrefs.GetInt(GamePrefs.MusicFX));
        ui.soundFXOffButton.onClick.Invoke();
        Assert.True(ui.soundFXOnButton.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt(GamePrefs.MusicFX));
    }

    [Fact]
    public void GameOverKeepsOnlyABetterScoreAsTheBest()
    {
        Assert.False(ui.HighScorePanel.activeSelf);
        ui.SetScoreText("7");
        ui.OnGameOver();
        Assert.True(ui.HighScoreText.activeSelf);
        ui.returnButton.onClick.Invoke();
        Assert.Equal("7", ui.HighScoreMainScreen.text);
        // An equal score of 7 is not better than the stored best, so HighScoreText stays hidden.
        ui.SetScoreText("7");
        ui.OnGameOver();
        Assert.False(ui.HighScoreText.activeSelf);
    }

    [Fact]
    public void QuitRaisesApplicationQuitting()
    {
        var quit = false;
        // Main is not run here, so raising quitting only sets this flag and does not exit.
        Application.quitting += () => quit = true;
        ui.quitButton.onClick.Invoke();
        Assert.True(quit);
    }
}
