/*
 * When the result screen starts, copies the stage's final brick score into a static so that
 * ResultTotalScore can add it to the total. It then shows that score as "Score:" text.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ResultBrickText : UnityEngine.MonoBehaviour
{

	public int fontSize;
	
	[NonSerialized]
    public static int score;

    public ResultBrickText()
    {
    }

    public virtual void Start()
    {
        // The value is read once in Start; later changes to ScoreText.score are not shown.
        score = ScoreText.score;
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        this.guiText.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / 960f));
        this.guiText.text = ("Score:" + score);
    }

    public virtual void Main()
    {
    }
}
