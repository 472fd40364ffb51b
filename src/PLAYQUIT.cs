/*
 * Button handlers: Load opens the level scene and Quit exits the application, while Start collects
 * the objects tagged score.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PLAYQUIT : MonoBehaviour
{
	public GameObject[] SM;
public virtual void  Start (){
SM = GameObject.FindGameObjectsWithTag("score");
}
public virtual void  Update (){

}
public virtual void  Load (){
Application.LoadLevel("level");
}
public virtual void  Quit (){
Application.Quit();
}
public virtual void  Main (){

}
}
