/*
 * Pushes the enemy forward once on start and loads the GO scene when it touches a Player-tagged
 * trigger. Its kill coroutine freezes physics, scores a point through the SM-tagged object, and
 * then destroys the enemy after two seconds.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spider : MonoBehaviour
{
	public float Speed;
public Rigidbody rb;
public GameObject SM;
public virtual void  Start (){
SM = GameObject.FindGameObjectWithTag("SM");
rb = GetComponent<Rigidbody>();
Speed = 200.0f;
rb.AddForce(transform.forward*Speed);
}
public virtual void  Update (){

}
public virtual void  OnTriggerEnter ( Collider other  ){
Debug.Log("Hit");
if (other.gameObject.tag=="Player") {
Application.LoadLevel("GO");
}
}
public virtual IEnumerator  kill (){
rb.isKinematic=true;
SM.SendMessage("addScore");
yield return new WaitForSeconds(2);
Destroy(this.gameObject);
}
public virtual void  Main (){

}
}
