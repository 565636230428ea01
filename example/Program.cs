/*
 * Simulates a match from console input without a game engine: it places the ball, both paddles and
 * two side walls, starts the four scripts, then reads lines naming held buttons followed by a
 * frame count. Each frame calls every script's Update, moves the ball by its Rigidbody velocity
 * and raises OnCollisionEnter for each box the ball has just entered. After each line it prints
 * the positions and calls the board's OnGUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Every object sits at y 5, so only x and z matter to the overlap test below.
    /// </summary>
    private static GameObject Place(string name, float x, float z)
    {
        GameObject thing = new GameObject(name);
        thing.GetComponent<Transform>().position = new Vector3(x, 5f, z);
        return thing;
    }

    public static void Main()
    {
        score board = new GameObject("Main Camera").AddComponent<score>();
        GameObject ball = Program.Place("ball", 0f, 0f);
        Transform ballAt = ball.GetComponent<Transform>();
        Rigidbody body = ball.AddComponent<Rigidbody>();
        balle ballScript = ball.AddComponent<balle>();
        GameObject player = Program.Place("player", 0f, 19f);
        racket1 playerScript = player.AddComponent<racket1>();
        GameObject ennemy = Program.Place("ennemy", 0f, -19f);
        ennemyRacket ennemyScript = ennemy.AddComponent<ennemyRacket>();
        ennemyScript.ball = ball;
        // Half extents in x and z, with y never checked; the ball counts as 0.5 each way, so the
        // left wall at x -15 is touched while the ball's x lies between -16.5 and -13.5.
        Dictionary<GameObject, Vector3> halfSizes = new Dictionary<GameObject, Vector3>
        {
            { Program.Place("wall", -15f, 0f), new Vector3(1f, 0f, 40f) },
            { Program.Place("wall", 15f, 0f), new Vector3(1f, 0f, 40f) },
            { player, new Vector3(3f, 0f, 0.5f) },
            { ennemy, new Vector3(3f, 0f, 0.5f) },
        };
        // Holds the boxes the ball overlaps now, so OnCollisionEnter fires once per entry and
        // fires again only after the ball has left and come back.
        HashSet<GameObject> touching = new HashSet<GameObject>();
        board.Start();
        ballScript.Start();
        playerScript.Start();
        ennemyScript.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int frames;
            // Lines with no words or a non-integer last word are skipped; "up 50" holds up for 50
            // frames, and a lone "300" holds nothing for 300 frames.
            if (words.Length == 0 || !int.TryParse(words[words.Length - 1], out frames))
                continue;
            Input.held = words[..^1];
            for (int frame = 0; frame < frames; frame++)
            {
                board.Update();
                ballScript.Update();
                playerScript.Update();
                ennemyScript.Update();
                // Stands in for physics after the scripts' Updates: with deltaTime 0.02, a
                // velocity of (10, 0, -8) moves the ball (0.2, 0, -0.16) per frame.
                ballAt.position = ballAt.position + body.velocity*Time.deltaTime;
                foreach (KeyValuePair<GameObject, Vector3> other in halfSizes)
                {
                    Vector3 at = other.Key.GetComponent<Transform>().position;
                    if (Math.Abs(ballAt.position.x - at.x) >= other.Value.x + 0.5f || Math.Abs(ballAt.position.z - at.z) >= other.Value.z + 0.5f)
                        touching.Remove(other.Key);
                    else if (touching.Add(other.Key))
                        ballScript.OnCollisionEnter(new Collision { gameObject = other.Key });
                }
            }
            Console.WriteLine("ball ({0:F1}, {1:F1}, {2:F1})  player x {3:F1}  ennemy x {4:F1}", ballAt.position.x, ballAt.position.y, ballAt.position.z, player.GetComponent<Transform>().position.x, ennemy.GetComponent<Transform>().position.x);
            board.OnGUI();
        }
    }
}
