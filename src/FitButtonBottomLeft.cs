/*
 * Moves the sprite so its bottom-left corner meets the bottom-left screen edge, using the
 * half-extents stored in PrisalorSaveFile, which must already be set when this Start runs; z is
 * kept.
 */
using UnityEngine;

public class FitButtonBottomLeft : MonoBehaviour {
	
	void Start () {
		//  获取创建窗口的精灵
		tk2dSprite sprite = this.GetComponent<tk2dSprite>();
		//  创建的窗口锚点为窗口最左下角（-PrisalorSaveFile.Instance().sizeWidth+sprite.GetBounds().size.x/2*this.transform.lossyScale.x,  -PrisalorSaveFile.Instance().sizeHeight+sprite.GetBounds().size.y/2*this.transform.lossyScale.y,)
		this.transform.position = new Vector3(-PrisalorSaveFile.Instance().sizeWidth+sprite.GetBounds().size.x/2*this.transform.lossyScale.x,
			-PrisalorSaveFile.Instance().sizeHeight+sprite.GetBounds().size.y/2*this.transform.lossyScale.y,this.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
