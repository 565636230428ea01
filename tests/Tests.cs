/*
 * xUnit checks of the game scripts against the stub engine, driving each script by calling Start,
 * Update, OnCollisionEnter or OnGUI directly instead of through an engine loop. The helpers build
 * objects as the example does, with a Transform at height 5, and the last test runs Program.Main
 * on scripted console input. Input.held, the name table behind GameObject.Find and the console
 * writers are static, so they carry over between tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
    private static T Make<T>(string name, float x, float z) where T : Component, new()
    {
        GameObject thing = new GameObject(name);
        thing.GetComponent<Transform>().position = new Vector3(x, 5f, z);
        return thing.AddComponent<T>();
    }

    private static balle Ball()
    {
        balle ball = Make<balle>("ball", 0f, 0f);
        ball.gameObject.AddComponent<Rigidbody>();
        ball.Start();
        return ball;
    }

    /// <summary>
    /// Builds a fresh object with the given name, which also becomes the one GameObject.Find
    /// returns for that name.
    /// </summary>
    private static void Hit(balle ball, string name)
    {
        ball.OnCollisionEnter(new Collision { gameObject = new GameObject(name) });
    }

    private static (float, float, float) Velocity(balle ball)
    {
        return (ball.rb.velocity.x, ball.rb.velocity.y, ball.rb.velocity.z);
    }

    private static string Output(Action run)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        run();
        return output.ToString();
    }

    [Fact]
    public void ServeLaunchesTheBall()
    {
        balle ball = Ball();
        Assert.Equal((10f, 0f, -8f), Velocity(ball));
        Assert.Equal((1, 1), (ball.invert, ball.towardsPlayer));
        float served = ball.rb.velocity.z;
        // A wall hit must leave the serve's z direction unchanged.
        Hit(ball, "wall");
        Assert.Equal(Math.Sign(served), Math.Sign(ball.rb.velocity.z));
    }

    [Fact]
    public void BallBouncesOffWallsAndPaddles()
    {
        balle ball = Ball();
        Hit(ball, "wall");
        Assert.Equal((-30f, 0f, -20f), Velocity(ball));
        Hit(ball, "player");
        Assert.Equal((-20f, 0f, -15f), Velocity(ball));
        Assert.Equal(1, ball.towardsPlayer);
        Hit(ball, "ennemy");
        Assert.Equal((-20f, 0f, 28f), Velocity(ball));
        Assert.Equal(-1, ball.towardsPlayer);
        Hit(ball, "wall");
        Assert.Equal((30f, 0f, 20f), Velocity(ball));
    }

    [Fact]
    public void BallLeavingAnEndScoresAndServesAgain()
    {
        score board = Make<score>("Main Camera", 0f, 0f);
        balle ball = Ball();
        Transform at = ball.GetComponent<Transform>();
        Hit(ball, "wall");
        // At z -21.5 the ball is past the end where the ennemy scores, and it must come back to
        // (0, 5, 0) with the serve velocity.
        at.position = new Vector3(3f, 5f, -21.5f);
        ball.Update();
        Assert.Equal((0, 1), (board.playerScore, board.ennemyScore));
        Assert.Equal((0f, 5f, 0f), (at.position.x, at.position.y, at.position.z));
        Assert.Equal((10f, 0f, -8f), Velocity(ball));
        at.position = new Vector3(3f, 5f, 21.5f);
        ball.Update();
        Assert.Equal((1, 1), (board.playerScore, board.ennemyScore));
        // increaseScore(3) must leave both scores as they were.
        board.increaseScore(3);
        Assert.Equal((1, 1), (board.playerScore, board.ennemyScore));
    }

    [Fact]
    public void PlayerPaddleMovesWithTheButtonsWithinTheField()
    {
        racket1 paddle = Make<racket1>("player", 0f, 19f);
        Transform at = paddle.GetComponent<Transform>();
        Input.held = new[] { "up" };
        paddle.Update();
        // One frame with up held moves x by 0.2, but from 11.9 the result is 12.0, not 12.1, so x
        // stops at 12, and likewise at -12 going down.
        Assert.Equal(0.2, at.position.x, 5);
        at.position = new Vector3(11.9f, 5f, 19f);
        paddle.Update();
        Assert.Equal(12.0, at.position.x, 5);
        Input.held = new[] { "down" };
        paddle.Update();
        Assert.Equal(11.8, at.position.x, 5);
        at.position = new Vector3(-11.9f, 5f, 19f);
        paddle.Update();
        Assert.Equal(-12.0, at.position.x, 5);
    }

    [Fact]
    public void ComputerPaddleChasesTheBallThenRecentres()
    {
        balle ball = Ball();
        ball.GetComponent<Transform>().position = new Vector3(5f, 5f, 0f);
        ennemyRacket paddle = Make<ennemyRacket>("ennemy", 0f, -19f);
        paddle.ball = ball.gameObject;
        paddle.Start();
        paddle.Update();
        // With the ball at x 5 the paddle moves from 0 to 0.7 in one Update; after the ball hits
        // it, the next Update brings it back to 0.5, towards the centre.
        Assert.Equal(0.7, paddle.GetComponent<Transform>().position.x, 5);
        Hit(ball, "ennemy");
        paddle.Update();
        Assert.Equal(0.5, paddle.GetComponent<Transform>().position.x, 5);
    }

    [Fact]
    public void ScoreBoardShowsBothScores()
    {
        score board = Make<score>("Main Camera", 0f, 0f);
        board.playerScore = 2;
        board.ennemyScore = 3;
        board.scoreSkin = new GUISkin();
        // OnGUI must print both score labels and make scoreSkin the current GUI.skin.
        string shown = Output(board.OnGUI);
        Assert.Contains("EnnemyScore: 2", shown);
        Assert.Contains("PlayerScore: 3", shown);
        Assert.Same(board.scoreSkin, GUI.skin);
    }

    [Fact]
    public void ExamplePlaysUntilAPointIsScored()
    {
        // Fifty frames with up held, then 300 with nothing: after the first line player x is 50 ×
        // 0.2 = 10.0, and the ball has moved (10, 0, -8) × 0.02 × 50 = (10, 0, -8) from the centre
        // without touching a box; by the end the ennemy has scored once and the ball has been
        // served again.
        Console.SetIn(new StringReader("up 50\n300\n"));
        string[] expected =
        {
            "ball (10.0, 5.0, -8.0)  player x 10.0  ennemy x 9.1", "EnnemyScore: 0", "PlayerScore: 0",
            "ball (0.4, 5.0, -0.3)  player x 10.0  ennemy x -0.1", "EnnemyScore: 1", "PlayerScore: 0",
        };
        Assert.Equal(expected, Output(Program.Main).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
