/*
 * Drives the ball. It starts fastened to the bar by a joint and follows the bar's x position each
 * frame. On a mouse release it is freed and sent along (x, y) at a fixed speed. Hitting an object
 * with the configured tag destroys that object, and hitting the bar bends its path according to
 * where it struck. It also starts the shared ScoreText timer at the first launch.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Bullet : UnityEngine.MonoBehaviour
{

    public float x;

    public float y;

    public float speed;

    public string collisionTag;

    public AudioClip sound;

    private Vector3 direction;

    private FixedJoint joint;

    private bool held;

    private GameObject bar;

    private bool canLaunch;

    private bool jointAdded;

    public Bullet()
    {
    }

    public virtual void Start()
    {
        this.direction.x = this.x;
        this.direction.y = this.y;
        this.direction.z = 0;
        // Start also resets jointAdded to false, so the first Update calls AddJoint even if
        // ScoreText.LoadPrefab already called it.
        this.held = true;
        this.canLaunch = true;
        this.jointAdded = false;
        this.bar = GameObject.Find("Bar");
        this.joint = this.gameObject.AddComponent("FixedJoint") as FixedJoint;
        // The joint holds the ball to the bar's rigidbody until launch, and the x copy below
        // centres the ball over the bar at once.
        this.joint.connectedBody = this.bar.rigidbody;
        var x = this.bar.transform.position.x;
        var position = this.transform.position;
        position.x = x;
        this.transform.position = position;
    }

    public virtual void Update()
    {
        // AddJoint runs once on the first frame; it clears canLaunch so the release that spawned this
        // ball does not launch it.
        var flag = !this.jointAdded;
        if (flag)
        {
            this.AddJoint();
        }

        var flag2 = this.held;
        if (flag2)
        {
            var x = this.bar.transform.position.x;
            var position = this.transform.position;
            position.x = x;
            this.transform.position = position;
        }

        // Launches only while still held and past the first frame (canLaunch).
        var flag3 = UnityEngine.Input.GetMouseButtonUp(0) && this.held && this.canLaunch;
        if (flag3)
        {
            this.held = false;
            UnityEngine.Object.Destroy(this.joint);
            this.rigidbody.velocity = this.direction;
            // Only the direction of (x, y) matters here; for example x=1, y=1, speed=10 gives
            // about (7.07, 7.07, 0).
            this.rigidbody.velocity = this.rigidbody.velocity.normalized * this.speed;
            var flag4 = ScoreText.time >= 0;
            if (!flag4)
            {
                ScoreText.time = 0;
            }
        }
        else
        {
            // Any frame without a launch turns canLaunch back on, so after AddJoint it stays off
            // for only one frame.
            this.canLaunch = true;
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        var flag = collision.gameObject.tag == this.collisionTag;
        if (flag)
        {
            UnityEngine.Object.Destroy(collision.gameObject);
        }

        var flag2 = collision.gameObject.tag == "Bar";
        if (flag2)
        {
            // The tilt in degrees is ten times the offset from the bar's centre. A hit 0.5 to the
            // right gives z=5, and the -5° turn about the z axis leans an upward ball to the
            // right. The next line then restores the full speed.
            var z = (this.transform.position.x - collision.transform.position.x) * 10;
            this.rigidbody.velocity = (Quaternion.Euler(0, 0, -z) * this.rigidbody.velocity);
            this.rigidbody.velocity = this.rigidbody.velocity.normalized * this.speed;
            AudioSource.PlayClipAtPoint(this.sound, this.transform.position);
        }
    }

    public virtual void AddJoint()
    {
        this.canLaunch = false;
        this.jointAdded = true;
    }

    public virtual float GetSpeed()
    {
        return this.speed;
    }

    public virtual void Main()
    {
    }
}
