/*
 * Picks one of two configured strings for the attached text based on the device's system language,
 * and scales the font to the screen width.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Language : UnityEngine.MonoBehaviour
{

    public string JaString;

    public string EnString;

    public int fontSize;
	
    public Language()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        this.guiText.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / 960f));
        // Only Japanese selects JaString; every other system language shows EnString.
        var flag = UnityEngine.Application.systemLanguage == SystemLanguage.Japanese;
        if (flag)
        {
            this.guiText.text = this.JaString;
        }
        else
        {
            this.guiText.text = this.EnString;
        }
    }

    public virtual void Main()
    {
    }
}
