// The start: it does the host's part. Scene builds what the Unity scene would hold and wires it as the
// scene's events would; Main feeds it commands from standard input and prints the board after each.
using System;
using System.Collections.Generic;
using System.Linq;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene builds every object before sending any lifecycle message, so each Awake and Start finds
/// its references already set.
/// </summary>
public class Scene
{
    /// <summary>
    /// Main prints this in place of the board whenever Run returns false.
    /// </summary>
    public const string Usage = "usage: score F V (F 1-9, V -30..30) | card S N (S 1-3, N 1-18) | easy on|off | hard on|off";

    public readonly ScoreCalc calc;
    public readonly ScoreBox popUp;
    public readonly TransitionStarter popUpStarter;
    public readonly Scrollbar scrollbar;
    /// <summary>
    /// Every object made through Add is kept here so the constructor can send Awake and then Start
    /// to each one.
    /// </summary>
    readonly List<GameObject> objects = new List<GameObject>();

    public Scene()
    {
        calc = Add<ScoreCalc>("ScoreCalc");
        // Reflection fills each public TextMeshProUGUI field of ScoreCalc, so Board, which reads
        // their text and colour, never meets a null.
        foreach (var field in typeof(ScoreCalc).GetFields().Where(f => f.FieldType == typeof(TextMeshProUGUI)))
        {
            field.SetValue(calc, new TextMeshProUGUI { text = "0" });
        }
        calc.easyToggle = new Toggle();
        // Toggle.isOn invokes this listener only when the value changes, so repeating "easy on"
        // calls SetEasyMode once.
        calc.easyToggle.onValueChanged.AddListener(calc.SetEasyMode);
        calc.hardToggle = new Toggle();
        calc.hardToggle.onValueChanged.AddListener(calc.SetHardMode);

        popUp = Add<ScoreBox>("PopUp");
        popUp.calc = calc;
        popUp.dropdown = new TMP_Dropdown();
        // TMP_Dropdown.value fires only on a new index, so choosing the option already selected
        // does not call AutoScroll.
        popUp.dropdown.onValueChanged.AddListener(index => calc.AutoScroll());
        popUpStarter = popUp.gameObject.AddComponent<TransitionStarter>();
        popUp.gameObject.AddComponent<TransitionScale>();
        // Scale is added before fade, the order the tests expect in the transition log.
        popUp.gameObject.AddComponent<TransitionFade>();
        scrollbar = Add<Scrollbar>("Scrollbar");
        popUp.scrollbar = scrollbar;
        calc.popUp = popUp;
        // Each card popup gets its own object whose options are "1" to "18".
        calc.popUp2 = AddCards("CardPopUp");
        calc.popUp2Sp = AddCards("CardPopUpSp");

        foreach (GameObject o in objects) o.SendMessage("Awake");
        foreach (GameObject o in objects) o.SendMessage("Start");
    }

    /// <summary>
    /// The new() constraint is needed because GameObject.AddComponent constructs the component
    /// itself.
    /// </summary>
    T Add<T>(string name) where T : MonoBehaviour, new()
    {
        var o = new GameObject(name);
        objects.Add(o);
        return o.AddComponent<T>();
    }

    CardDropdown AddCards(string name)
    {
        CardDropdown cards = Add<CardDropdown>(name);
        cards.calc = calc;
        cards.dropdown = new TMP_Dropdown();
        // Option index is the card number minus one: card 5 sits at index 4, and Run finds it by
        // its text.
        cards.dropdown.AddOptions(Enumerable.Range(1, 18).Select(n => n.ToString()).ToList());
        return cards;
    }

    /// <summary>Runs one command as a player's taps would; false where the line is not a command.</summary>
    public bool Run(string line)
    {
        // Repeated spaces leave no empty words, so "score  4  5" still reads as three words.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 2 && (w[0] == "easy" || w[0] == "hard") && (w[1] == "on" || w[1] == "off"))
        {
            (w[0] == "easy" ? calc.easyToggle : calc.hardToggle).isOn = w[1] == "on";
            return true;
        }
        // The field number is not range-checked here; "score 10 5" is accepted and handed to the
        // calc as 10.
        if (w.Length != 3 || !int.TryParse(w[1], out int field)) return false;
        // FindIndex gives -1 when no option has that text, so the score >= 0 test rejects the line
        // and Run returns false.
        if (w[0] == "score" && popUp.dropdown.options.FindIndex(o => o.text == w[2]) is int score && score >= 0)
        {
            // The steps follow a tap: show the popup, open it for the field, select the value
            // (which may fire AutoScroll), send, then hide.
            popUpStarter.TransitionIn();
            calc.OpenPopUp(field);
            popUp.dropdown.value = score;
            popUp.SendScore();
            popUpStarter.TransitionOut();
            return true;
        }
        // Only popUp2 is driven here; popUp2Sp is built and wired but no command selects it.
        if (w[0] == "card" && calc.popUp2.dropdown.options.FindIndex(o => o.text == w[2]) is int card && card >= 0)
        {
            calc.OpenPopUp2(field);
            calc.popUp2.dropdown.value = card;
            calc.popUp2.SendCard();
            return true;
        }
        return false;
    }

    public string Board()
    {
        // Color is a record struct, so == compares the four channels; the default all-zero colour
        // prints "no colour yet".
        Color colour = calc.totalText.color;
        return $"date {calc.dateBox.text}\n" +
            $"cards {calc.score1Text.text} {calc.score2Text.text} {calc.score3Text.text} = {calc.cardTotalText.text}\n" +
            $"regions {calc.region1Text.text} {calc.region2Text.text} {calc.region3Text.text} {calc.region4Text.text} = {calc.regionTotalText.text}\n" +
            $"road tax {calc.roadText.text}, modifier {calc.modifierText.text}, goal {calc.goalText.text}\n" +
            $"total {calc.totalText.text} ({(colour == Color.green ? "green" : colour == Color.red ? "red" : "no colour yet")})\n" +
            $"scrollbar {scrollbar.value:0.###}, easy {(calc.easyMode ? "on" : "off")}, hard {(calc.hardMode ? "on" : "off")}";
    }
}

public static class Program
{
    public static void Main()
    {
        var scene = new Scene();
        Console.WriteLine(scene.Board());
        string line;
        // ReadLine returns null at the end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(scene.Run(line) ? scene.Board() : Scene.Usage);
        }
    }
}
