/*
 * Shows the stored high score for one key as "key: score". The value is re-read from PlayerPrefs
 * on every GUI pass.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Highscore : UnityEngine.MonoBehaviour
{

    public string key;

    public int fontSize;

    private int score;

    public Highscore()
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
        // A key that was never saved shows as 0 instead of reading an absent entry.
        var flag = PlayerPrefs.HasKey(this.key);
        if (flag)
        {
            this.score = PlayerPrefs.GetInt(this.key);
        }
        else
        {
            this.score = 0;
        }

        this.guiText.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / 960f));
        this.guiText.text = this.key + ": " + score;
    }

    public virtual void Main()
    {
    }
}
