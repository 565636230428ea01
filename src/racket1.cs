/*
 * Moves the player's paddle along its own x axis while the up or down button is held, at speed
 * units per second, and then clamps its world x.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class racket1 : MonoBehaviour
{
    /// <summary>
    /// Set to 10 in the constructor; a value serialized on the component replaces it.
    /// </summary>
    public int speed;

    public racket1()
    {
        this.speed = 10;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.paddle();
    }

    public virtual void paddle()
    {
        if (Input.GetButton("up"))
            this.GetComponent<Transform>().Translate(new Vector3(this.speed, 0.0f, 0.0f)*Time.deltaTime);
        if (Input.GetButton("down"))
            this.GetComponent<Transform>().Translate(new Vector3(-this.speed, 0.0f, 0.0f)*Time.deltaTime);
        // The clamp uses world x after the move, keeping the paddle within -12 to 12.
        if ((double) this.GetComponent<Transform>().position.x > 12.0)
        {
            var pos = this.GetComponent<Transform>().position;
            pos.x = 12f;
            this.GetComponent<Transform>().position = pos;
        }
        if ((double) this.GetComponent<Transform>().position.x < -12.0)
        {
            var pos = this.GetComponent<Transform>().position;
            pos.x = -12f;
            this.GetComponent<Transform>().position = pos;
        }
    }
}
