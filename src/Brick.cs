/*
 * Reacts to any collision with this object by playing its clip at its position, adding its points
 * to the shared ScoreText score and counting one more brick toward the stage total.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Brick : UnityEngine.MonoBehaviour
{

    public AudioClip sound;

    public int score;
	
    public Brick()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        AudioSource.PlayClipAtPoint(this.sound, this.transform.position);
        ScoreText.score += this.score;
        ScoreText.bricksCount++;
    }

    public virtual void Main()
    {
    }
}
