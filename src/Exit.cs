/*
 * On Android, pressing the back key (reported as Escape) quits the application. On every other
 * platform the check fails and nothing happens.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Exit : UnityEngine.MonoBehaviour
{

    public Exit()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var flag = UnityEngine.Application.platform == RuntimePlatform.Android && UnityEngine.Input.GetKey(KeyCode.Escape);
        if (flag)
        {
            Application.Quit();
        }
    }

    public virtual void Main()
    {
    }
}
