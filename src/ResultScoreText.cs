/*
 * Only rescales the attached text's font to the screen width against a 960-wide reference; its
 * content stays as set in the scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ResultScoreText : UnityEngine.MonoBehaviour
{

    public int fontSize;
	
    public ResultScoreText()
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
