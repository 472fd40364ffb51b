/*
 * Shows the current score and the saved highscore and adds one point per addScore call; whenever
 * the score passes the highscore, the new best is displayed and written to PlayerPrefs at once.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ScoreMannager : MonoBehaviour
{
	public Text scoreText;
public Text HighscoreText;
public float score;
public float highscore;
public virtual void  Start (){
highscore=PlayerPrefs.GetFloat("highscore");
HighscoreText.text = RuntimeServices.op_Addition("Highscore: ", highscore);
score=0;
Updatestats();
}
public virtual void  Updatestats (){
scoreText.text = RuntimeServices.op_Addition("Score: ", score);
// The test is strictly greater, so tying the best does not rewrite it.
if (score>highscore  ) {
highscore=score;
HighscoreText.text = RuntimeServices.op_Addition("Highscore: ", highscore);
PlayerPrefs.SetFloat("highscore",highscore);
}
}
public virtual void  addScore (){
score +=1;
Updatestats();
}
public virtual void  Main (){

}
}
