// Does Unity's part: builds the scene, starts the scripts and feeds them the taps typed.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Public instance fields declared on UIManager itself, read once in the order reflection
    /// returns them. Load and Show both walk this list, and the OnPanel rule depends on that order.
    /// </summary>
    static readonly FieldInfo[] Fields = typeof(UIManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    // Each stands on the panel made before it.
    static readonly string[] OnPanel = { "resumeButton", "quitButton", "returnButton", "HighScoreMainScreen" };
    /// <summary>
    /// Objects for these field names start inactive. They are matched by name, so a renamed field
    /// would start visible.
    /// </summary>
    static readonly string[] Hidden = "ClickButtonFX pauseButton pauseMenu gameOverPanel soundFXOffButton HighScoreText AdManager".Split(' ');

    /// <summary>
    /// A field holds either a GameObject or a Text or Button component. For a component this
    /// returns the object it sits on, so Show can read activity for both.
    /// </summary>
    static GameObject Holder(object value) => value as GameObject ?? ((Component)value).gameObject;

    // The one scene, as its file would build it.
    public static void Load(int scene)
    {
        // GameManager is woken first, so GameManager.instance is already set when UIManager's
        // Awake and Start run.
        new GameObject().AddComponent<GameManager>().SendMessage("Awake");
        var ui = new GameObject().AddComponent<UIManager>();
        GameObject holder = null;
        foreach (var field in Fields)
        {
            // A field named in OnPanel reuses the previous holder instead of getting its own, so
            // hiding that holder hides the field too.
            if (!OnPanel.Contains(field.Name))
                holder = new GameObject();
            if (Hidden.Contains(field.Name))
                holder.SetActive(false);
            // Text and Button fields get a new component of that type on the holder. Any other
            // field gets the holder GameObject itself.
            field.SetValue(ui, field.FieldType == typeof(Text) ? holder.AddComponent<Text>()
                : field.FieldType == typeof(Button) ? holder.AddComponent<Button>() : holder);
        }
        // The score shows "0" before UIManager's Awake and Start run.
        ui.scoreText.text = "0";
        ui.SendMessage("Awake");
        ui.SendMessage("Start");
    }

    /// <summary>
    /// Prints each field whose object is active. For a Text field it prints name=text, for example
    /// scoreText=0.
    /// </summary>
    static void Show() => Console.WriteLine(string.Join(" ", Fields
        .Select(field => (field.Name, value: field.GetValue(UIManager.instance)))
        .Where(field => Holder(field.value).activeSelf)
        .Select(field => field.value is Text text ? field.Name + "=" + text.text : field.Name)));

    public static void Main()
    {
        // LoadScene calls back into Load, so GameManager.Replay rebuilds the scene through this.
        SceneManager.loader = Load;
        // Raising Application.quitting, as Application.Quit does, ends the process.
        Application.quitting += () => Environment.Exit(0);
        SceneManager.LoadScene(0);
        Show();
        for (string line; (line = Console.ReadLine()) != null; Show())
        {
            // "score 12" passes "12", the text after the six-character prefix.
            if (line.StartsWith("score "))
                UIManager.instance.SetScoreText(line.Substring(6));
            else if (line == "over")
                UIManager.instance.OnGameOver();
            else if (typeof(UIManager).GetField(line + "Button")?.GetValue(UIManager.instance) is Button button && button.gameObject.activeSelf)
                button.onClick.Invoke();
            else
                Console.WriteLine("No " + line + " button on screen");
        }
    }
}
