/*
 * Keeps a score sheet of card, region, road tax, modifier and goal values, shows each in its own
 * label, and recomputes the total after every change. Pop-ups get a numeric field code through
 * OpenPopUp or OpenPopUp2, and the picked value comes back through GetScore, which routes it to
 * the matching setter. Easy and hard toggles change how regions and road tax count, and the total
 * turns green once it reaches the goal.
 */
using UnityEngine;
using TMPro;
using DG.Tweening;
using UnityEngine.UI;
using System;
public class ScoreCalc : MonoBehaviour
{
    public int scoreCard1;
    public int scoreCard2;
    public int scoreCard3;
    public int cardTotal;
    public TextMeshProUGUI score1Text;
    public TextMeshProUGUI score2Text;
    public TextMeshProUGUI score3Text;
    public TextMeshProUGUI cardTotalText;

    public int region1;
    public int region2;
    public int region3;
    public int region4;
    public int regionTotal;
    public TextMeshProUGUI region1Text;
    public TextMeshProUGUI region2Text;
    public TextMeshProUGUI region3Text;
    public TextMeshProUGUI region4Text;
    public TextMeshProUGUI regionTotalText;

    public int roadTax;
    public TextMeshProUGUI roadText;

    public int modifiers;
    public TextMeshProUGUI modifierText;

    public int totalScore;
    public TextMeshProUGUI totalText;

    public int goal1;
    public int goal2;
    public int goal3;
    public int goal;
    public TextMeshProUGUI goalText;

    public bool easyMode;
    public bool hardMode;
    public Toggle easyToggle;
    public Toggle hardToggle;

    public ScoreBox popUp;
    public CardDropdown popUp2;
    public CardDropdown popUp2Sp;

    public TextMeshProUGUI dateBox;
    /// <summary>
    /// Writes today's date as month/day/year with no zero padding.
    /// </summary>
    void Start()
    {
        DateTime datetime = DateTime.Now.Date;
        dateBox.text = datetime.Month + "/" + datetime.Day + "/" + datetime.Year;
    }

    void Update()
    {
       
    }

    /// <summary>
    /// Stores the field code so the pop-up's result can be routed through GetScore, then preselects
    /// the middle option, e.g. index 5 of 11.
    /// </summary>
    public void OpenPopUp(int field)
    {
        popUp.fieldToChange = field;
       
            popUp.dropdown.value = popUp.dropdown.options.Count/2;
            // Invoked directly because assigning a Dropdown the value it already has does not
            // notify listeners.
            popUp.dropdown.onValueChanged.Invoke(popUp.dropdown.options.Count / 2);

        
    }


    /// <summary>
    /// Both dropdown variants get the same code, so either reports to the same field.
    /// </summary>
    public void OpenPopUp2(int field)
    {
        popUp2.fieldToChange = field;
        popUp2Sp.fieldToChange = field;
    }

    /// <summary>
    /// Maps the dropdown index onto a 0 to 1 scrollbar position, e.g. index 5 of 11 options gives
    /// 5/10 = 0.5; nothing happens if no active object is named Scrollbar.
    /// </summary>
    public void AutoScroll()
    {
        GameObject gameObj = GameObject.Find("Scrollbar");
        if (gameObj != null)
        {
            gameObj.GetComponent<Scrollbar>().value = (float)popUp.dropdown.value / (popUp.dropdown.options.Count - 1);
        }
    }


    /// <summary>
    /// Each setter stores its value, shows it in its label and recomputes every total.
    /// </summary>
    public void SetScore1(int score)
    {
        scoreCard1 = score;
        score1Text.text = score.ToString();
        UpdateScore();
    }

    public void SetScore2(int score)
    {
        scoreCard2 = score;
        score2Text.text = score.ToString();
        UpdateScore();
    }

    public void SetScore3(int score)
    {
        scoreCard3 = score;
        score3Text.text = score.ToString();
        UpdateScore();
    }

    public void SetRegion1(int score)
    {
        region1 = score;
        region1Text.text = score.ToString();
        UpdateScore();
    }

    public void SetRegion2(int score)
    {
        region2 = score;
        region2Text.text = score.ToString();
        UpdateScore();
    }

    public void SetRegion3(int score)
    {
        region3 = score;
        region3Text.text = score.ToString();
        UpdateScore();
    }

    public void SetRegion4(int score)
    {
        region4 = score;
        region4Text.text = score.ToString();
        UpdateScore();
    }

    public void SetModifier(int score)
    {
        modifiers = score;
        modifierText.text = score.ToString();
        UpdateScore();
    }

    public void SetRoadTax(int score)
    {
        roadTax = score;
        roadText.text = score.ToString();
        UpdateScore();
    }

    /// <summary>
    /// The goal only changes when this runs, and the recompute then recolours the total against it.
    /// </summary>
    public void SetGoal()
    {
        goal = goal1 + goal2 + goal3;
        goalText.text = goal.ToString();
        UpdateScore();
    }

    /// <summary>
    /// Codes 1 to 3 are card scores, 4 to 7 regions, 8 modifier, 9 road tax; any other code is
    /// ignored.
    /// </summary>
    public void GetScore(int field, int score)
    {
        switch (field)
        {
            case 1:
                SetScore1(score);
                break;
            case 2:
                SetScore2(score);
                break;
            case 3:
                SetScore3(score);
                break;
            case 4:
                SetRegion1(score);
                break;
            case 5:
                SetRegion2(score);
                break;
            case 6:
                SetRegion3(score);
                break;
            case 7:
                SetRegion4(score);
                break;
            case 8:
                SetModifier(score);
                break;
            case 9:
                SetRoadTax(score);
                break;
            default:
                break;

        }
    }


        

    /// <summary>
    /// Turning hard on clears the easy toggle and SetEasyMode does the reverse, so both may be off
    /// but turning one on turns the other off.
    /// </summary>
    public void SetHardMode(bool hard)
    {

        Debug.Log("CLICK HARD");
        hardMode = hard;
        if(hard == true)
        {
            easyToggle.isOn = false;
        }
        UpdateScore();
    }

    public void SetEasyMode(bool easy)
    {
        Debug.Log("CLICK EASY");
        easyMode = easy;
        if(easy == true)
        {
            hardToggle.isOn = false;
        }
        UpdateScore();
    }

    public void UpdateScore()
    {
        cardTotal = scoreCard1 + scoreCard2 + scoreCard3;
        cardTotalText.text = cardTotal.ToString();   

        // Hard mode counts only the best region, starting from 0, so all-negative regions give 0;
        // e.g. regions 2, 6, 1, 3 give 6 here and 12 otherwise.
        if(hardMode == true)
        {
            regionTotal = 0;
            regionTotal = region1 > regionTotal ? region1 : regionTotal;
            regionTotal = region2 > regionTotal ? region2 : regionTotal;
            regionTotal = region3 > regionTotal ? region3 : regionTotal;
            regionTotal = region4 > regionTotal ? region4 : regionTotal;
        }
        else
        {
            regionTotal = region1 + region2 + region3 + region4;
        }
        regionTotalText.text = regionTotal.ToString();

        // Easy mode ignores road tax; e.g. cards 12, regions 12, road tax 4, modifier 2 total 26
        // in easy mode and 22 otherwise.
        if(easyMode == true)
        {
          
            totalScore = cardTotal + regionTotal + modifiers;
        }
        else
        {
           
            totalScore = cardTotal + regionTotal - roadTax + modifiers;
        }
        totalText.text = totalScore.ToString();

        // Reaching the goal exactly counts as met.
        if (totalScore >= goal)
        {
            totalText.color = Color.green;
        }
        else
        {
            totalText.color = Color.red;
        }
    }
}
