/*
 * Runs the time-attack countdown and ends the run when it runs out. Start loads the full time from
 * timeAttackTotalTime, and Update then lowers it each frame, but only while
 * runTimeAttackTimerFunction is set. ScoreManager sets that flag in StartGame and ContinueGame and
 * clears it in GameOver. Once the time drops below one second, CheckIfTimeIsOver hides and stops
 * the ball. It also sets ScoreManager.gameOver, which stops the check from running again.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class TimeAttackManager : MonoBehaviour {

    public bool timeAttackOn;

    public float timeAttackTime;

    public float timeAttackTotalTime;

    public Text timeAttackTimeText;

    public GameObject timeAttackPanel;

    public Image timeAttackCircle;

    BallManager myBallManager;
    ScoreManager myScoreManager;
    [HideInInspector]
    public bool runTimeAttackTimerFunction;

    void Start () {
		
        runTimeAttackTimerFunction = false;

        myBallManager = FindObjectOfType<BallManager>();
        myScoreManager = FindObjectOfType<ScoreManager>();


        // The circle treats 60 seconds as full, so a total of 30 starts it half filled.
        timeAttackTime = timeAttackTotalTime;
        timeAttackTimeText.text = timeAttackTime.ToString();
        timeAttackCircle.fillAmount = timeAttackTime / 60;

        if (timeAttackOn == false)
        {
            timeAttackPanel.SetActive(false);
        }
        else
        {
            if (!timeAttackPanel.activeSelf)
            {
                timeAttackPanel.SetActive(true);
            }
        }
    }
	
	void Update () {
		// God mode only freezes the clock. The time-over check below still runs if the time is
		// already under one second.
		if(runTimeAttackTimerFunction == true && !SessionGameData.sessionGameDataInstance.godMode)
        {
            TimeAttackTimerFunction();
        }

        if(!myScoreManager.gameOver)
        {
            CheckIfTimeIsOver();
        }
	}

    void VoiceCountdown()
    {
        // This runs every frame during the last five seconds. The isPlaying checks stop the same
        // number from being queued again while its clip is still playing.
        if(Mathf.Floor(timeAttackTime) == 5 && !SoundManager.instance.fiveVoiceAS.isPlaying)
        {
            SoundManager.instance.PlaySound(SoundManager.instance.fiveVoice, SoundManager.instance.fiveVoiceAS);
        }
        else if(Mathf.Floor(timeAttackTime) == 4 && !SoundManager.instance.fourVoiceAS.isPlaying)
        {
            SoundManager.instance.PlaySound(SoundManager.instance.fourVoice, SoundManager.instance.fourVoiceAS);
        }
        else if (Mathf.Floor(timeAttackTime) == 3 && !SoundManager.instance.threeVoiceAS.isPlaying)
        {
            SoundManager.instance.PlaySound(SoundManager.instance.threeVoice, SoundManager.instance.threeVoiceAS);
        }
        else if (Mathf.Floor(timeAttackTime) == 2 && !SoundManager.instance.twoVoiceAS.isPlaying)
        {
            SoundManager.instance.PlaySound(SoundManager.instance.twoVoice, SoundManager.instance.twoVoiceAS);
        }
        else if (Mathf.Floor(timeAttackTime) == 1 && !SoundManager.instance.oneVoiceAS.isPlaying)
        {
            SoundManager.instance.PlaySound(SoundManager.instance.oneVoice, SoundManager.instance.oneVoiceAS);
        }

    }
    void CheckIfTimeIsOver()
    {
        // The timer stops lowering the time once it drops below 1, so this threshold is the value
        // it actually reaches. For example, 1.02 minus a 0.03 frame gives 0.99, which shows as 0.
        if (timeAttackTime < 1)
        {
            if (myBallManager.canGameOver && timeAttackOn)
            {
                SoundManager.instance.PlaySound(SoundManager.instance.ballExplosion, SoundManager.instance.ballExplosionAS);
                SoundManager.instance.PlaySound(SoundManager.instance.gameOver, SoundManager.instance.gameOverAS);
                myBallManager.ballBody.Sleep();
                myBallManager.ballRenderer.enabled = false;
                myBallManager.ballFillerRenderer.enabled = false;
                myBallManager.ballTrail.enabled = false;
                myBallManager.ballCollider.enabled = false;
                myBallManager.ballBody.velocity = Vector2.zero;
                myBallManager.ballBody.angularVelocity = 0f;
                myBallManager.ballTrans.rotation = Quaternion.identity;
                myBallManager.ballParticles.Play();
                // Clearing canGameOver and setting gameOver together makes this block fire only
                // once per run.
                myBallManager.canGameOver = false;
                myScoreManager.gameOver = true;
                runTimeAttackTimerFunction = false;
                myBallManager.StartCoroutine("DieWaitAndGameOver");
            }
        }
    }

    public void TimeAttackTimerFunction()
    {
        // Displayed values are floored, so 4.7 seconds shows as 4 and fills the circle to 4/60.
        if (timeAttackTime > 1)
        {
            timeAttackTime -= Time.deltaTime;
            timeAttackTimeText.text = Mathf.Floor(timeAttackTime).ToString();
            timeAttackCircle.fillAmount = Mathf.Floor(timeAttackTime) / 60;

            if (Mathf.Floor(timeAttackTime) <= 5)
            {
                VoiceCountdown();
            }

        }
    }

    public IEnumerator TimeAttackTimer()
    {
        // This counts down in whole seconds of scaled time and shows the raw value. A start of 30
        // reaches 0 after 30 ticks.
        while (timeAttackTime > 0)
        {
            yield return new WaitForSeconds(1f);
            timeAttackTime--;
            timeAttackTimeText.text = timeAttackTime.ToString();
            timeAttackCircle.fillAmount = timeAttackTime / 60;
            if (timeAttackTime <= 5)
            {
                VoiceCountdown();
            }
        }
    }

    IEnumerator TimeIsOverWaitAndGameOver()
    {
        // This waits one second before ScoreManager's GameOver coroutine is started by name.
        yield return new WaitForSeconds(1f);
        myScoreManager.StartCoroutine("GameOver");
    }
}
