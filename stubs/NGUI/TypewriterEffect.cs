// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: TypewriterEffect, which shows its label's text a few characters at a time. It takes the
// label's text when it starts (or on ResetToBeginning) and reveals charsPerSecond characters per
// second of the frame loop's time; Finish shows the whole text at once.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 20;

    private UILabel label;
    private string fullText;
    private float shown;

    public bool isActive { get { return fullText != null && (int)shown < fullText.Length; } }

    public void ResetToBeginning()
    {
        if (label == null) label = GetComponent<UILabel>();
        fullText = label != null ? label.text : "";
        shown = 0f;
        if (label != null) label.text = "";
    }

    public void Finish()
    {
        if (fullText == null) return;
        shown = fullText.Length;
        if (label != null) label.text = fullText;
    }

    private void OnEnable() { ResetToBeginning(); }

    private void Update()
    {
        if (!isActive) return;
        shown += charsPerSecond * (Time.deltaTime > 0f ? Time.deltaTime : 0f);
        label.text = fullText.Substring(0, Mathf.Min((int)shown, fullText.Length));
    }
}
