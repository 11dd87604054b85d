/*
 * Draws one Back button on the high score screen that loads the "start" scene. The button is
 * placed on the shared 960 by 1600 reference layout and scaled to the screen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class HighscoreButton : UnityEngine.MonoBehaviour
{

    public GUISkin skin;

    public int fontSize;

    private int width;

    private int height;

    private float defWidth;

    private float defHeight;

    public HighscoreButton()
    {
        this.width = UnityEngine.Screen.width;
        this.height = UnityEngine.Screen.height;
        // Sizes are read once, at construction. The button at y=1400 sits at 700 on an 800-tall
        // screen.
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
        // The font follows the width ratio, so a fontSize of 40 on a 480-wide screen becomes 20.
        this.skin.button.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / this.defWidth));
        GUI.skin = this.skin;
        var flag = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(1400f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Back");
        if (flag)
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
