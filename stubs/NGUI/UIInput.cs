// Stand-in for NGUI's UIInput: holds the typed text and writes it into its label; calls onChange when it
// changes and onSubmit on Submit(), with UIInput.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    static public UIInput current;

    // The input that has the keyboard focus.
    static public UIInput selection;

    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    // the label that shows the typed text
    public UILabel label;

    string mValue = "";
    string mDefaultText = "";

    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;

            UIInput last = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = last;
        }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (value) selection = this;
            else if (selection == this) selection = null;
        }
    }

    public string defaultText
    {
        get { return mDefaultText; }
        set { mDefaultText = value; }
    }

    /// The Enter key: calls onSubmit.
    public void Submit()
    {
        if (current == null)
        {
            current = this;
            EventDelegate.Execute(onSubmit);
            current = null;
        }
    }
}
