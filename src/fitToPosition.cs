/*
 * At start, places the sprite half its bounds size in from the point (-sizeWidth, -sizeHeight)
 * taken from the save singleton. The current z is kept.
 */
using UnityEngine;

public enum FIT_POSITION
{
	NONE,
	BOTTOM_LEFT,
	BOTTOM_RIGHT,
}

public class fitToPosition : MonoBehaviour {

	// Use this for initialization
	void Start () {

		tk2dSprite mSprite = GetComponent<tk2dSprite>();
		transform.position = new Vector3(-PrisalorSaveFile.Instance().sizeWidth + mSprite.GetBounds().size.x/2,
		                                 -PrisalorSaveFile.Instance().sizeHeight + mSprite.GetBounds().size.y/2,
		                                 transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
