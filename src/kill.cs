/*
 * On a tapped message, fires the dead animation trigger and sends kill to the parent object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class kill : MonoBehaviour
{
	public Animator anim;
public GameObject parent;
public virtual void  tapped (){
anim.SetTrigger("dead");
parent.SendMessage("kill");
}
public virtual void  Main (){

}
}
