using UnityEngine;

public class FitSpriteBgWidth : MonoBehaviour {

	private tk2dSprite spr;
	// Use this for initialization
	void Start () {

		spr = GetComponent<tk2dSprite>();
		// Widens the sprite only on x and only when the x scale is larger, so the background fills
		// a wider screen; for example ScaleX 1.2 and ScaleY 1.0 gives an x scale of 1.2. Otherwise
		// the prefab scale stays as it is.
		if(PrisalorSaveFile.Instance().m_fScaleX > PrisalorSaveFile.Instance().m_fScaleY)
			spr.scale = new Vector3(PrisalorSaveFile.Instance().m_fScaleX / PrisalorSaveFile.Instance().m_fScaleY,1.0f,1.0f);
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
