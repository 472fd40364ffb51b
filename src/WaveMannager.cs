/*
 * Runs waves of enemies: each wave instantiates falseenemy at this object, waits one second, then
 * spawns a random Enemies prefab at a random Spawnpoint every half second. Each frame Update
 * counts Enemy-tagged objects; above the cap, spawning stops and the cap rises by one, clamped to
 * 50 on the next frame; at zero, the next wave starts and the WAVE label goes up.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WaveMannager : MonoBehaviour
{
	public Text scoreText;
public float Wave;
public GameObject falseenemy;
public int limmit;
public GameObject[] Limmit;
public GameObject[] Enemies;
public GameObject[] EnemiesHard;
public GameObject[] Spawnpoint;
public GameObject CurrentEnemies;
public GameObject CurrentPawn;
public virtual void  Start (){
limmit=1;
Wave=0;
Updatestats();
StartCoroutine(nextwave());
}
public virtual void  Update (){
if (limmit>50  ) {
limmit=50;
}
Limmit=GameObject.FindGameObjectsWithTag("Enemy");
// With a cap of 1, two live enemies stop spawning and raise the cap to 2.
if (Limmit.Length > limmit  ) {
CancelInvoke("spawn");
limmit +=1;
}
if (Limmit.Length < 1  ) {
CancelInvoke("spawn");
StartCoroutine(nextwave());
}
}
public virtual void  spawn (){
CurrentEnemies = Enemies[UnityEngine.Random.Range(0,Enemies.Length)];
CurrentPawn = Spawnpoint[UnityEngine.Random.Range(0,Spawnpoint.Length)];
Instantiate(CurrentEnemies,CurrentPawn.transform.position,CurrentPawn.transform.rotation);
}
public virtual IEnumerator  nextwave (){
Instantiate(falseenemy,transform.position,transform.rotation);
yield return new WaitForSeconds(1);
InvokeRepeating("spawn",0.5f,0.5f);
Wave +=1;
Updatestats();
}
public virtual void  Updatestats (){
scoreText.text = RuntimeServices.op_Addition("WAVE: ", Wave);
}
public virtual void  Main (){

}
}
