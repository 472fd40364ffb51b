/*
 * On start, reads the saved highscore from PlayerPrefs and shows it in the highscore text field.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class highscorecheck : MonoBehaviour
{
	public Text HighscoreText;
public float highscore;
public virtual void  Start (){
highscore=PlayerPrefs.GetFloat("highscore");
HighscoreText.text = RuntimeServices.op_Addition("Highscore: ", highscore);
}
public virtual void  Main (){

}
}
