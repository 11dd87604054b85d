/*
 * Moves this object toward where the mouse or finger is held, on the axes enabled by useX and
 * useY. With kind 1 it glides there at speed units per second; with kind 2 it jumps there at once.
 * After moving, x is always clamped to the range minX to maxX. Any other kind value only applies
 * the clamp.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Move : UnityEngine.MonoBehaviour
{

    public float speed;

    public bool useX;

    public bool useY;

    public int kind;

    public float maxX;

    public float minX;

    /// <summary>
    /// The target starts at the object's own position, so nothing moves before the first press.
    /// </summary>
    private Vector2 target;
	
    public Move()
    {
    }

    public virtual void Start()
    {
        // Converting to Vector2 drops z, so the target is kept in x and y only.
        this.target = this.transform.position;
    }

    public virtual void Update()
    {
        var flag = UnityEngine.Input.GetMouseButton(0);
        if (flag)
        {
            // The target is updated only while the button is held; after release the object keeps
            // heading to the last point.
            this.target = UnityEngine.Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

        var flag2 = kind == 1;
        if (flag2)
        {
            var flag3 = this.useX && this.useY;
            if (flag3)
            {
                // Assigning a Vector2 to position sets z to 0, and the step speed*deltaTime stops
                // exactly at the target without overshooting it.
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
            // If both useX and useY are false, neither kind moves the object.
            var flag6 = kind == 2;
            if (flag6)
            {
                var flag7 = this.useX && this.useY;
                if (flag7)
                {
                    var x = this.target.x;
                    var position = this.transform.position;
                    position.x = x;
                    this.transform.position = position;
                    var y = this.target.y;
                    var position2 = this.transform.position;
                    position2.y = y;
                    this.transform.position = position2;
                }

                var flag8 = this.useX && !this.useY;
                if (flag8)
                {
                    var x2 = this.target.x;
                    var position3 = this.transform.position;
                    position3.x = x2;
                    this.transform.position = position3;
                }

                var flag9 = !this.useX && this.useY;
                if (flag9)
                {
                    var y2 = this.target.y;
                    var position4 = this.transform.position;
                    position4.y = y2;
                    this.transform.position = position4;
                }
            }
        }

        // The clamp runs after movement, so a target at x=6 with maxX=4 leaves the object at 4.
        var flag10 = this.transform.position.x > this.maxX;
        if (flag10)
        {
            var x3 = this.maxX;
            var position5 = this.transform.position;
            position5.x = x3;
            this.transform.position = position5;
        }

        var flag11 = this.transform.position.x < this.minX;
        if (flag11)
        {
            var x4 = this.minX;
            var position6 = this.transform.position;
            position6.x = x4;
            this.transform.position = position6;
        }
    }

    public virtual void Main()
    {
    }
}
