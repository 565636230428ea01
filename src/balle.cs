/*
 * Moves a ball between rackets and walls, resetting it to the centre once it passes z = 21 or z =
 * -21 and reporting the point to the score component on the object named Main Camera. Start sets
 * the serve and resets the direction flags. Update checks the bounds every frame. OnCollisionEnter
 * picks a new velocity from the name of the object hit. ennemyRacket reads the towardsPlayer flag
 * to decide when to chase.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class balle : MonoBehaviour
{
    public int invert;
    public int towardsPlayer;
    public Rigidbody rb;
    public int playerScore;
    public int ennemyScore;

    public balle()
    {
        this.towardsPlayer = 1;
    }

    public virtual void Start()
    {
        this.rb = (Rigidbody) this.GetComponent(typeof (Rigidbody));
        this.invert = 1;
        this.towardsPlayer = 1;
        // Every serve starts with the same velocity, x = 10 and z = -8, with no vertical part.
        this.rb.velocity = new Vector3(10f, 0.0f, -8f);
    }

    public virtual void Update()
    {
        if ((double) this.GetComponent<Transform>().position.z < -21.0)
        {
            ((score) GameObject.Find("Main Camera").GetComponent(typeof (score))).increaseScore(2);
            // Start doubles as the reset: it restores invert and towardsPlayer to 1 and the serve
            // velocity, then the position returns to (0, 5, 0).
            this.Start();
            this.GetComponent<Transform>().position = new Vector3(0.0f, 5f, 0.0f);
        }
        // The far limit is z = 21, the mirror of -21.
        if ((double) this.GetComponent<Transform>().position.z > 21.0)
        {
            ((score) GameObject.Find("Main Camera").GetComponent(typeof (score))).increaseScore(1);
            this.Start();
            this.GetComponent<Transform>().position = new Vector3(0.0f, 5f, 0.0f);
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "wall")
        {
            // Each wall hit flips the sign, so successive wall bounces alternate x between 30 and
            // -30, and racket hits keep that sign.
            this.invert *= -1;
            this.rb.velocity = new Vector3(30f*this.invert, 0.0f, -20f*this.towardsPlayer);
        }
        else
        {
            if (other.gameObject.name == "player")
            {
                this.towardsPlayer = 1;
                // With towardsPlayer at 1 the ball leaves at z = -15; after an ennemy hit it is
                // -1, giving z = +28.
                this.rb.velocity = new Vector3(20f*this.invert, 0.0f, -15f*this.towardsPlayer);
                return;
            }
            if (other.gameObject.name == "ennemy")
            {
                this.towardsPlayer = -1;
                this.rb.velocity = new Vector3(20f*this.invert, 0.0f, -28f*this.towardsPlayer);
            }
        }
    }
}
