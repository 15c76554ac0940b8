/*
 * Fills a dropdown with the integers -30 to 30, then on SendScore passes the chosen number and
 * fieldToChange to calc.GetScore.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DG.Tweening;


public class ScoreBox : MonoBehaviour
{
    public int fieldToChange;
    public TMP_Dropdown dropdown;
    public Scrollbar scrollbar;
    public ScoreCalc calc;

    void Awake()
    {
        for (int i = -30; i <= 30; i++)
        {
            dropdown.AddOptions(new List<string> { i.ToString() });
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SendScore()
    {
        // The value comes from parsing the selected option's text, not from its index.
        calc.GetScore(fieldToChange, int.Parse(dropdown.options[dropdown.value].text));
    }
}
