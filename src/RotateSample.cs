/*
 * On start, rotates its object a quarter turn on x and back, forever.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.RotateBy( gameObject , iTween.Hash( "x" , 0.25 , "easeType" , "easeInOutBack" , "loopType" , "pingPong" , "delay" , .4 ) );
	}
}
