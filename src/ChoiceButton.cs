/*
 * Draws the stage-select menu. Stage1 and Stage2 load the "stage1" and "stage2" scenes, and Back
 * returns to "start". It uses the same 960 by 1600 reference layout as the other menus, so every
 * button is 400 by 100 reference units and sits at x=280, which centres it horizontally.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ChoiceButton : UnityEngine.MonoBehaviour
{

    public GUISkin skin;

    public int fontSize;

    private int width;

    private int height;

    private float defWidth;

    private float defHeight;
	
    public ChoiceButton()
    {
        this.width = UnityEngine.Screen.width;
        this.height = UnityEngine.Screen.height;
        // The screen size is captured at construction. A reference point (280, 1400) on a 480 by
        // 800 screen lands at (140, 700).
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
        // The font scales with the width ratio only; screen height does not affect the text size.
        this.skin.button.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / this.defWidth));
        GUI.skin = this.skin;
        var flag = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(200f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Stage1");
        if (flag)
        {
            Application.LoadLevel("stage1");
        }

        var flag2 = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(400f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Stage2");
        if (flag2)
        {
            Application.LoadLevel("stage2");
        }

        var flag3 = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(1400f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Back");
        if (flag3)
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
