/*
 * Removes any object with the configured tag that enters this trigger and takes one ball off the
 * shared count. Once the count reaches 0, ScoreText's button gives a free ball.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WallTrigger : UnityEngine.MonoBehaviour
{

    public string colliderTag;

    public WallTrigger()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider collider)
    {
        var flag = collider.tag == this.colliderTag;
        if (flag)
        {
            UnityEngine.Object.DestroyObject(collider.gameObject);
            ScoreText.bulletNumber = ScoreText.bulletNumber - 1;
        }
    }

    public virtual void Main()
    {
    }
}
