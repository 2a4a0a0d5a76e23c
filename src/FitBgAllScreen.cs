/*
 * Stretches this sprite along the axis whose saved scale factor is larger, by their ratio: ScaleX
 * 1.2 and ScaleY 1.0 give an x scale of 1.2, and equal factors give 1.
 */
using UnityEngine;

public class FitBgAllScreen : MonoBehaviour {
	tk2dSprite spr;
	public bool useLoaclScale = false;
	// Use this for initialization
	void Start () {
		spr = this.GetComponent<tk2dSprite>();
		// localScale also scales any child objects, while tk2dSprite.scale changes only this
		// sprite.
		if(useLoaclScale){
			if(PrisalorSaveFile.Instance().m_fScaleX > PrisalorSaveFile.Instance().m_fScaleY){
				this.transform.localScale = new Vector3(PrisalorSaveFile.Instance().m_fScaleX/PrisalorSaveFile.Instance().m_fScaleY,1,1);
			}else{
				this.transform.localScale = new Vector3(1,PrisalorSaveFile.Instance().m_fScaleY/PrisalorSaveFile.Instance().m_fScaleX,1);
			}
		}else{
			if(PrisalorSaveFile.Instance().m_fScaleX > PrisalorSaveFile.Instance().m_fScaleY){
				spr.scale = new Vector3(PrisalorSaveFile.Instance().m_fScaleX/PrisalorSaveFile.Instance().m_fScaleY,1,1);
			}else{
				spr.scale = new Vector3(1,PrisalorSaveFile.Instance().m_fScaleY/PrisalorSaveFile.Instance().m_fScaleX,1);
			}
		}
	}
}
