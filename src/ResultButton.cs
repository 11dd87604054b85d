/*
 * Draws the result screen's buttons. Restart reloads the stage named in ScoreText.stage, and Back
 * returns to the "start" scene. Positions use the shared 960 by 1600 reference layout.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ResultButton : UnityEngine.MonoBehaviour
{

    public GUISkin skin;

    public int fontSize;

    private int width;

    private int height;

    private float defWidth;

    private float defHeight;
	
    public ResultButton()
    {
        this.width = UnityEngine.Screen.width;
        this.height = UnityEngine.Screen.height;
        this.defWidth = 960f;
        // Screen width and height are captured at construction and used by DefToScreenX and
        // DefToScreenY.
        this.defHeight = 1600f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        this.skin.button.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / this.defWidth));
        GUI.skin = this.skin;
        var flag = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(1150f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Restart");
        if (flag)
        {
            // ScoreText.stage is set by the stage's ScoreText in its Start, so Restart returns to
            // the stage that was last played.
            Application.LoadLevel(ScoreText.stage);
        }

        var flag2 = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(1300f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Back");
        if (flag2)
        {
            Application.LoadLevel("start");
        }
    }

    public virtual float DefToScreenX(float x)
    {
        return this.width * x / this.defWidth;
    }

    public virtual float DefToScreenY(float y)
    {
        return this.height * y / this.defHeight;
    }

    public virtual void Main()
    {
    }
}
