/*
 * Waits two seconds after the component starts, then removes its whole game object.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Destroy : MonoBehaviour
{
	public virtual IEnumerator  Start (){
yield return new WaitForSeconds(2);
Destroy(this.gameObject);
}
public virtual void  Main (){

}
}
