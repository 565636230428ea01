/*
 * Moves the ennemy racket along x every frame from the state of the ball's balle component. While
 * towardsPlayer is 1 it steps 0.7 toward the ball's x; otherwise it drifts back toward x = 0 in
 * steps of 0.2. Start has to run before Update, since it caches the component that Update reads.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ennemyRacket : MonoBehaviour
{
    public GameObject ball;
    private balle ballController;

    public ennemyRacket()
    {
    }

    public virtual void Start()
    {
        // The ball field must reference an object carrying a balle component, since Update reads
        // towardsPlayer from this cached reference.
        this.ballController = (balle) this.ball.GetComponent(typeof (balle));
    }

    public virtual void Update()
    {
        if (this.ballController.towardsPlayer == 1)
        {
            // Steps are per frame, not scaled by Time.deltaTime, and the second check sees the
            // moved position: a racket 0.5 left of the ball goes right 0.7, ends 0.2 past it, then
            // moves back 0.7.
            if ((double) this.ball.GetComponent<Transform>().position.x > (double) this.GetComponent<Transform>().position.x)
                this.GetComponent<Transform>().position = new Vector3(this.GetComponent<Transform>().position.x + 0.7f, this.GetComponent<Transform>().position.y, this.GetComponent<Transform>().position.z);
            if ((double) this.ball.GetComponent<Transform>().position.x < (double) this.GetComponent<Transform>().position.x)
                this.GetComponent<Transform>().position = new Vector3(this.GetComponent<Transform>().position.x - 0.7f, this.GetComponent<Transform>().position.y, this.GetComponent<Transform>().position.z);
        }
        else
        {
            // The same pattern near the centre: from x = -0.1 it moves to 0.1, and the second
            // check then sends it back to -0.1.
            if ((double) this.GetComponent<Transform>().position.x < 0.0)
                this.GetComponent<Transform>().position = new Vector3(this.GetComponent<Transform>().position.x + 0.2f, this.GetComponent<Transform>().position.y, this.GetComponent<Transform>().position.z);
            if ((double) this.GetComponent<Transform>().position.x > 0.0)
                this.GetComponent<Transform>().position = new Vector3(this.GetComponent<Transform>().position.x - 0.2f, this.GetComponent<Transform>().position.y, this.GetComponent<Transform>().position.z);
        }
    }
}
