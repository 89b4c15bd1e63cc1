/*
 * The tip box Transform and its text; UpdateTipMess replaces the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipView : ViewMono
{
    public Transform ui;

    public Text tipText;

    public void UpdateTipMess(string text)
    {
        tipText.text = text;
    }
}
