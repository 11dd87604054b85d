/*
 * Shows the shared stage timer as whole seconds, and scales the font to the screen width against a
 * 960-wide reference.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TimeText : UnityEngine.MonoBehaviour
{

	public int fontSize;
	
    public TimeText()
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
        // Before the first launch the timer is -1, so this shows "Time:0" instead.
        var flag = ScoreText.time >= 0;
        if (!flag)
        {
            this.guiText.text = "Time:0";
        }
        else
        {
            // The cast truncates toward zero, so 12.9 seconds shows as "Time:12".
            var time = (int)ScoreText.time;
            this.guiText.text = ("Time:" + time.ToString());
        }
    }

    public virtual void Main()
    {
    }
}
