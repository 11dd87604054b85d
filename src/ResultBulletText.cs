/*
 * Converts the bullets left at the end of the stage into points and shows both numbers. The result
 * is stored in a static for ResultTotalScore to add.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ResultBulletText : UnityEngine.MonoBehaviour
{

	public int fontSize;
	
	[NonSerialized]
    public static int score;

    public ResultBulletText()
    {
    }

    public virtual void Start()
    {
        // Each remaining bullet is worth 1000 points; for example, 3 bullets give 3000.
        score = ScoreText.bulletNumber * 1000;
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        this.guiText.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / 960f));
        this.guiText.text = (("Bullets:" + ScoreText.bulletNumber.ToString() + "  Score:") + score.ToString());
    }

    public virtual void Main()
    {
    }
}
