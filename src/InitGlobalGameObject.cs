/*
 * Ensures an audio manager object exists, loading it from Resources only when none is found by
 * name. It also initialises HOTween once per run through a static flag that outlasts scene loads.
 */
using UnityEngine;

public class InitGlobalGameObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(GameObject.Find(GlobalGameObjectName.simpleAudioManagerObject) == null)
		{
			GameObject o = Instantiate(Resources.Load(GlobalGameObjectName.simpleAudioManagerObject)) as GameObject;
			o.name= GlobalGameObjectName.simpleAudioManagerObject;
		}

		if(hasNotInitHOTween == true)
		{
			hasNotInitHOTween = false;
			Holoville.HOTween.HOTween.Init();
		}
	}
	public static bool hasNotInitHOTween = true;

	// Update is called once per frame
	void Update () {
	
	}
}
