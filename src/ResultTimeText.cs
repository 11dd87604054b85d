/*
 * Turns the stage's elapsed time into points so that faster clears score more. Both values are
 * saved when the result screen starts, and the score is kept in a static for ResultTotalScore.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ResultTimeText : UnityEngine.MonoBehaviour
{

	[NonSerialized]
    public static int score;
	
    public int fontSize;
	
    private int time;
	
    public ResultTimeText()
    {
    }

    public virtual void Start()
    {
        // Adding one to the time keeps the divisor at least 1 for finished runs: 0 seconds gives
        // 1000000, and 9 seconds gives 100000.
        score = (int)(1000000 / (ScoreText.time + 1));
        time = (int)ScoreText.time;
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        this.guiText.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / 960f));
        this.guiText.text = (("Time:" + time.ToString() + "  Score:") + score.ToString());
    }

    public virtual void Main()
    {
    }
}
