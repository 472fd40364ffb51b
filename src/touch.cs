/*
 * Turns a tap on Android or iPhone, or a left click in the Windows editor, into a tapped message
 * to the 2D collider under that screen point.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class touch : MonoBehaviour
{
	public RuntimePlatform platform;
public touch (){
platform=Application.platform;
}
public virtual void  Update (){
if (platform==RuntimePlatform.Android  ||platform==RuntimePlatform.IPhonePlayer  ) {
if (Input.touchCount>0  ) {
if (Input.GetTouch(0).phase==TouchPhase.Began  ) {
checkTouch(Input.GetTouch(0).position);
}
}
}
else if (platform==RuntimePlatform.WindowsEditor  ) {
if (Input.GetMouseButtonDown(0)  ) {
checkTouch(Input.mousePosition);
}
}
}
public virtual void  checkTouch ( Vector3 pos  ){
// The z of the converted point is dropped, so only x and y are tested against 2D colliders.
Vector3 point = Camera.main.ScreenToWorldPoint(pos);
Vector2 jumpHere = new Vector2(point.x,point.y);
Collider2D hit = Physics2D.OverlapPoint(jumpHere);
if (hit  ) {
Debug.Log(hit.transform.gameObject.name);
hit.transform.gameObject.SendMessage("tapped");
}
}
public virtual void  Main (){

}
}
