using UnityEngine;
using TMPro;

/// <summary>
/// The scoring-card picker: the card chosen for slot 1-3 becomes that part of the goal.
/// </summary>
public class CardDropdown : MonoBehaviour
{
    public int fieldToChange;
    public TMP_Dropdown dropdown;
    public ScoreCalc calc;

    public void SendCard()
    {
        // Parses the selected option's text, the card's number, as ScoreBox.SendScore does. Any
        // other field is ignored and nothing is recalculated, as in ScoreCalc.GetScore.
        int card = int.Parse(dropdown.options[dropdown.value].text);
        switch (fieldToChange)
        {
            case 1:
                calc.goal1 = card;
                break;
            case 2:
                calc.goal2 = card;
                break;
            case 3:
                calc.goal3 = card;
                break;
            default:
                return;
        }
        calc.SetGoal();
    }
}
