/*
 * Sets the saved highscore to 0 whenever this component starts.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class resethighscore : MonoBehaviour
{
	public virtual void  Start (){
PlayerPrefs.SetFloat("highscore",0);
}
public virtual void  Main (){

}
}
