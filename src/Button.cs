/*
 * Draws the title menu with two buttons: Start loads the "choice" scene and Highscore loads the
 * "Highscore" scene. Positions and sizes are given on a 960 by 1600 reference layout and scaled to
 * the real screen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Button : UnityEngine.MonoBehaviour
{

    public GUISkin skin;

    public int fontSize;

    private int width;

    private int height;

    private float defWidth;

    private float defHeight;
	
    public Button()
    {
        this.width = UnityEngine.Screen.width;
        this.height = UnityEngine.Screen.height;
        // The screen size is read once, at construction. DefToScreenX and DefToScreenY scale
        // reference units by these ratios, so x=280 on a 480-wide screen becomes 140.
        this.defWidth = 960f;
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
        // The width ratio uses float division, so a fontSize of 40 on a 480-wide screen becomes
        // 20.
        this.skin.button.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / this.defWidth));
        GUI.skin = this.skin;
        var flag = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(1000f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Start");
        if (flag)
        {
            Application.LoadLevel("choice");
        }

        var flag2 = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(1200f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Highscore");
        if (flag2)
        {
            Application.LoadLevel("Highscore");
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
