/*
 * Pauses the game while its overlay exists and offers three buttons. Back removes the overlay and
 * resumes play, Restart reloads the current stage from ScoreText.stage, and Title loads "start".
 * The pause is tied to this object's lifetime, so any way of leaving sets the time scale back to
 * normal.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class StopButton : UnityEngine.MonoBehaviour
{

	public int fontSize;
	
    public GUISkin skin;

    private int width;

    private int height;

    private float defWidth;

    private float defHeight;

    public StopButton()
    {
        this.width = UnityEngine.Screen.width;
        this.height = UnityEngine.Screen.height;
        this.defWidth = 960f;
        this.defHeight = 1600f;
    }

    public virtual void Awake()
    {
        // Awake runs as soon as the overlay loads, which freezes physics and Time.deltaTime before
        // the first frame.
        Time.timeScale = 0;
    }

    public virtual void OnDestroy()
    {
        // Destroying this object, whether directly or by loading another scene, restores normal
        // speed.
        Time.timeScale = 1;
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
        var flag = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(550f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Back");
        if (flag)
        {
            // Destroying this object triggers OnDestroy, which resumes the stage underneath.
            UnityEngine.Object.Destroy(this.gameObject);
        }

        var flag2 = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(750f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Restart");
        if (flag2)
        {
            // Loading a scene without the additive flag unloads this overlay, so OnDestroy still
            // resets the time scale.
            Application.LoadLevel(ScoreText.stage);
        }

        var flag3 = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(950f), this.DefToScreenX(400f), this.DefToScreenY(100f)), "Title");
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
