/*
 * Runs one stage and holds its state in statics that the Bullet, Brick, WallTrigger and result
 * components read and change. Start resets the score, the brick count, the bullet count and the
 * timer. Update advances the timer and watches for all bricks being cleared, and OnGUI then loads
 * the "Result" scene. Until that happens, it draws the score, a button that spawns a new ball, and
 * a corner button that opens the "stop" pause overlay on top of the stage.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreText : UnityEngine.MonoBehaviour
{

    [NonSerialized]
    public static int score;

    [NonSerialized]
    public static int bricksCount;

    [NonSerialized]
    public static int bulletNumber;

    /// <summary>
    /// The time is in seconds; -1 means no ball has been launched yet, and Bullet sets it to 0 at
    /// the first launch.
    /// </summary>
    [NonSerialized]
    public static float time;

    [NonSerialized]
    public static string dataKey;

    [NonSerialized]
    public static string stage;

    public int fontSize;

    public int numberOfBricks;

    public GameObject bullet;

    public GUISkin skin;

    public string JaString;

    public string EnString;

    public GUISkin menuSkin;

    public string key;

    public string thisStage;

    private int width;

    private int height;

    private float defWidth;

    private float defHeight;

    private bool end;

    private GUIStyle style;

    private string buttonText;

    public ScoreText()
    {
        this.width = UnityEngine.Screen.width;
        this.height = UnityEngine.Screen.height;
        this.defWidth = 960f;
        this.defHeight = 1600f;
    }

    public virtual void Start()
    {
        this.end = false;
        dataKey = this.key;
        stage = this.thisStage;
        score = 0;
        bricksCount = 0;
        // The stage starts with one ball in play; WallTrigger subtracts one each time a ball is
        // lost.
        bulletNumber = 1;
        time = -1;
        if (this.style == null)
        {
            this.style = new GUIStyle();
        }
        this.style.fontSize = 30;
    }

    public virtual void Update()
    {
        var flag = ScoreText.time >= 0;
        if (flag)
        {
            // Time.deltaTime is 0 while StopButton holds Time.timeScale at 0, so the clock stops
            // while paused.
            ScoreText.time = ScoreText.time + Time.deltaTime;
        }

        // A count of destroyed bricks greater than or equal to the configured total ends the
        // stage.
        var flag2 = ScoreText.bricksCount >= this.numberOfBricks;
        if (flag2)
        {
            this.end = true;
        }
    }

    public virtual void OnGUI()
    {
        this.guiText.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / this.defWidth));
        this.skin.button.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / this.defWidth));
        GUI.skin = this.skin;
        var flag = UnityEngine.Application.systemLanguage == SystemLanguage.Japanese;
        if (flag)
        {
            this.buttonText = this.JaString;
        }
        else
        {
            this.buttonText = this.EnString;
        }

        var flag2 = this.end;
        if (flag2)
        {
            Application.LoadLevel("Result");
        }
        else
        {
            this.guiText.text = ("Score:" + score.ToString());
            var flag3 = GUI.Button(new Rect(this.DefToScreenX(280f), this.DefToScreenY(1500f), this.DefToScreenX(400f), this.DefToScreenY(100f)), this.buttonText);
            if (flag3)
            {
                // A new ball costs 1000 points: with a score of 2500, pressing the button leaves
                // 1500 and adds one ball.
                var flag4 = score >= 1000;
                if (flag4)
                {
                    this.LoadPrefab();
                    score -= 1000;
                    bulletNumber = bulletNumber + 1;
                }
                else
                {
                    // If the score is below 1000, the button works only when no balls remain. That
                    // ball is free, but it sets the score to 0.
                    var flag5 = bulletNumber <= 0;
                    if (flag5)
                    {
                        this.LoadPrefab();
                        score = 0;
                        bulletNumber = bulletNumber + 1;
                    }
                }
            }

            this.menuSkin.button.fontSize = (int)(this.fontSize * (UnityEngine.Screen.width / this.defWidth));
            GUI.skin = this.menuSkin;
            // This is an 80 by 80 button with no label in the top-right corner of the reference
            // layout; the menuSkin supplies its look.
            var flag6 = GUI.Button(new Rect(this.DefToScreenX(880f), this.DefToScreenY(0f), this.DefToScreenX(80f), this.DefToScreenY(80f)), string.Empty);
            if (flag6)
            {
                // The scene is loaded additively, so the stage stays loaded underneath the pause
                // overlay.
                Application.LoadLevelAdditive("stop");
            }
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

    public virtual GameObject LoadPrefab()
    {
        var newBullet = (GameObject)UnityEngine.Object.Instantiate(this.bullet);
        var bulletObject = (Bullet)newBullet.GetComponent(typeof(Bullet));
        // The new ball is marked with AddJoint right after it is created, before its own Start
        // runs.
        bulletObject.AddJoint();
        return newBullet;
    }

    public virtual void Main()
    {
    }
}
