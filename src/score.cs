/*
 * Keeps two counters that balle raises through increaseScore and draws them each frame as labels
 * in the top-left corner.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
    public int playerScore = 0;
    public int ennemyScore = 0;
    public GUISkin scoreSkin;

    public score()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// A playerType of 1 adds to playerScore and 2 adds to ennemyScore; any other value only prints
    /// a message.
    /// </summary>
    public virtual void increaseScore(int playerType)
    {
        if (playerType == 1)
        {
            playerScore++;
        }
        else
        {
            if (playerType == 2)
            {
                ennemyScore++;
                return;
            }
            MonoBehaviour.print("unknwon player  increase score");
        }
    }

    public virtual void OnGUI()
    {
        if (GUI.skin != this.scoreSkin)
            GUI.skin = this.scoreSkin;
        // The labels are 300 by 30 pixels at y = 10 and y = 35, 25 pixels apart.
        GUI.Label(new Rect(10f, 10f, 300f, 30f), "EnnemyScore: " + playerScore.ToString());
        GUI.Label(new Rect(10f, 35f, 300f, 30f), Boo.Lang.Runtime.RuntimeServices.op_Addition("PlayerScore: ", ennemyScore.ToString()));
    }
}
