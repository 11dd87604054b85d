/*
 * Only rescales the attached text's font to the screen width against a 960-wide reference; the
 * text itself is left untouched.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class HighscoreTitle : UnityEngine.MonoBehaviour
{

	public int fontSize;
	
    public HighscoreTitle()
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
    }

    public virtual void Main()
    {
    }
}
