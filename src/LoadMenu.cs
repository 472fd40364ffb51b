/*
 * Advances a stored lives counter on each start and loads the Menu scene when asked.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LoadMenu : MonoBehaviour
{
	public int lives;
public virtual void  Start (){
lives=0;
lives=PlayerPrefs.GetInt("lives");
lives +=1;
// A stored 3 becomes 4 here and wraps back to 1.
if (lives==4  ) {
lives=1;
}
PlayerPrefs.SetInt("lives",lives);
}
public virtual void  Load (){
Application.LoadLevel("Menu");
}
public virtual void  Main (){

}
}
