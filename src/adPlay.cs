/*
 * Declares a MonoBehaviour whose Start and Update callbacks run no code.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class adPlay : MonoBehaviour
{
	public virtual void  Start (){

}
public virtual void  Update (){

}
public virtual void  Main (){

}
}
