using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Moves this object toward the touch point; kind 1 glides at speed, kind 2 snaps, and any other
/// kind only applies the x clamp.
/// </summary>
[Serializable]
public class Move : UnityEngine.MonoBehaviour
{

    public float speed;

    public bool useX;

    public bool useY;

    public int kind;

    public float maxX;

    public float minX;

    private Vector2 target;
	
    public Move()
    {
    }

    public virtual void Start()
    {
        this.target = (Vector2)this.transform.position;
    }

    public virtual void Update()
    {
        var flag = UnityEngine.Input.GetMouseButton(0);
        if (flag)
        {
            // The target persists after release, so the object keeps moving to the last touch.
            this.target = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

        var flag2 = kind == 1;
        if (flag2)
        {
            var flag3 = this.useX && this.useY;
            if (flag3)
            {
                // MoveTowards moves by at most speed*deltaTime, so motion is frame-rate
                // independent.
                this.transform.position = Vector2.MoveTowards(this.transform.position, new Vector2(this.target.x, this.target.y), this.speed * Time.deltaTime);
            }

            var flag4 = this.useX && !this.useY;
            if (flag4)
            {
                this.transform.position = Vector2.MoveTowards(this.transform.position, new Vector2(this.target.x, this.transform.position.y), this.speed * Time.deltaTime);
            }

            var flag5 = !this.useX && this.useY;
            if (flag5)
            {
                this.transform.position = Vector2.MoveTowards(this.transform.position, new Vector2(this.transform.position.x, this.target.y), this.speed * Time.deltaTime);
            }
        }
        else
        {
            var flag6 = kind == 2;
            if (flag6)
            {
                var flag7 = this.useX && this.useY;
                if (flag7)
                {
                    // Kind 2 jumps straight to the target with no speed limit.
                    var x = this.target.x;
                    var position = this.transform.position;
                    float _position649_;
                    position.x = _position649_ = x;
                    Vector3 _transform650_;
                    this.transform.position = _transform650_ = position;
                    var y = this.target.y;
                    var position2 = this.transform.position;
                    float _position651_;
                    position2.y = _position651_ = y;
                    Vector3 _transform652_;
                    this.transform.position = _transform652_ = position2;
                }

                var flag8 = this.useX && !this.useY;
                if (flag8)
                {
                    var x2 = this.target.x;
                    var position3 = this.transform.position;
                    float _position653_;
                    position3.x = _position653_ = x2;
                    Vector3 _transform654_;
                    this.transform.position = _transform654_ = position3;
                }

                var flag9 = !this.useX && this.useY;
                if (flag9)
                {
                    var y2 = this.target.y;
                    var position4 = this.transform.position;
                    float _position655_;
                    position4.y = _position655_ = y2;
                    Vector3 _transform656_;
                    this.transform.position = _transform656_ = position4;
                }
            }
        }

        // The x clamp runs after every mode; y has no limits.
        var flag10 = this.transform.position.x > this.maxX;
        if (flag10)
        {
            var x3 = this.maxX;
            var position5 = this.transform.position;
            float _position657_;
            position5.x = _position657_ = x3;
            Vector3 _transform658_;
            this.transform.position = _transform658_ = position5;
        }

        var flag11 = this.transform.position.x < this.minX;
        if (flag11)
        {
            var x4 = this.minX;
            var position6 = this.transform.position;
            float _position659_;
            position6.x = _position659_ = x4;
            Vector3 _transform660_;
            this.transform.position = _transform660_ = position6;
        }
    }

    public virtual void Main()
    {
    }
}
