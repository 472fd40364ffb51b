/*
 * Keeps its game object alive across scene loads, starting from Awake.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class dontDestroy : MonoBehaviour
{
	public virtual void  Awake (){
DontDestroyOnLoad(transform.gameObject);
}
public virtual void  Main (){

}
}
