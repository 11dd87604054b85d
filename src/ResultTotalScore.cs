/*
 * Adds up the time, bullet and brick scores from the result statics, shows the total, and stores
 * it under the stage's PlayerPrefs key when it beats the saved high score. The key comes from
 * ScoreText.dataKey, so each stage keeps its own record.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ResultTotalScore : UnityEngine.MonoBehaviour
{

    public int fontSize;

    private int score;
	
    private int highscore;
	
    private string key;

    public ResultTotalScore()
    {
    }

    public virtual void Start()
    {
        this.key = ScoreText.dataKey;
        this.score = 0;
        // This reads statics that the other result components set in their own Start, so their
        // values must be in place before this sum runs.
        this.score += ResultTimeText.score;
        this.score += ResultBulletText.score;
        this.score += ResultBrickText.score;
        var flag = PlayerPrefs.HasKey(this.key);
        if (flag)
        {
            this.highscore = PlayerPrefs.GetInt(this.key);
        }
        else
        {
            this.highscore = 0;
        }

        // Only a strictly higher total overwrites the record; a tie leaves the saved value as it
        // was.
        var flag2 = this.highscore < this.score;
        if (flag2)
        {
            PlayerPrefs.SetInt(this.key, this.score);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        this.guiText.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / 960f));
        this.guiText.text = ("TotalScore:" + score.ToString());
    }

    public virtual void Main()
    {
    }
}
