/*
 * Stretches the background and this bottom strip along one axis in Start, chosen by comparing
 * PrisalorSaveFile's m_fScaleY with m_fScaleX, then divides the tiles and noScaleObject entries by
 * their parents' scale so they keep their size. When the two factors are equal nothing changes.
 * The tiles come from createTabel.allTableObject, which CreateMultipleVegetable fills in its own
 * Start, so that Start must already have run.
 */
using UnityEngine;

public class AdaptFit : MonoBehaviour {
	private tk2dSprite bottomSprite;
	public GameObject bgSprite;
	public GameObject tickBoard;
	public GameObject[] noScaleObject;
	public CreateMultipleVegetable createTabel;
	// Use this for initialization
	void Start () {
		Camera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		bottomSprite = this.GetComponent<tk2dSprite>();

		if(PrisalorSaveFile.Instance().m_fScaleY > PrisalorSaveFile.Instance().m_fScaleX)
		{
			// Vertical stretch relative to an orthographic size of 1.5, so a size of 1.8 gives
			// 1.2; the background height is taken unscaled and then multiplied so its top edge
			// lands at world y = orthographicSize.
			float orgScale = cam.orthographicSize/1.5f;
			float bgOrigSizeY = bgSprite.GetComponent<tk2dSprite>().GetBounds().size.y;
			float bgCurSizeY = bgOrigSizeY*orgScale;
			bgSprite.transform.localScale = new Vector3(1f,orgScale,1f);
			bgSprite.transform.position = new Vector3(bgSprite.transform.position.x,cam.orthographicSize-bgCurSizeY/2,bgSprite.transform.position.z);
			this.transform.localScale = new Vector3(1,orgScale,1);
			// Same stretch for this strip, placed so its bottom edge sits at world y =
			// -orthographicSize.
			this.transform.position = new Vector3(this.transform.position.x,-(cam.orthographicSize-bottomSprite.GetBounds().size.y*orgScale/2),this.transform.position.z);
			if(Screen.height == 1136)
			{
				tickBoard.transform.position = new Vector3(this.transform.position.x,this.transform.position.y*0.9f,tickBoard.transform.position.z);
			}
			else
			{
				tickBoard.transform.position = new Vector3(this.transform.position.x,this.transform.position.y,tickBoard.transform.position.z);
			}
			resetAllSpriteCannotScale();
		}
		else if(PrisalorSaveFile.Instance().m_fScaleY < PrisalorSaveFile.Instance().m_fScaleX)
		{//ipad
			// orthographicSize times the aspect ratio is half the view width, so size 1 at
			// 1024x768 gives adjustScale of about 1.333; only x is stretched here.
			float orgScale = (cam.orthographicSize*((float)Screen.width/Screen.height))*2;
			float adjustScale = orgScale/2;
			this.transform.localScale = new Vector3(adjustScale,1,1);
			bgSprite.transform.localScale = new Vector3(adjustScale,1,1);
			resetAllSpriteCannotScale();
		}
	}

	/// <summary>
	/// Divides each local scale by the parent's, per axis: a parent stretched to y 1.2 turns a
	/// child's y of 1 into about 0.833, keeping its world size, so it must run after the parents
	/// are scaled.
	/// </summary>
	void resetAllSpriteCannotScale(){
		for(int i=0;i<createTabel.allTableObject.Length;i++)
		{
			createTabel.allTableObject[i].transform.localScale = new Vector3(createTabel.allTableObject[i].transform.localScale.x/createTabel.allTableObject[i].transform.parent.transform.localScale.x,createTabel.allTableObject[i].transform.localScale.y/createTabel.allTableObject[i].transform.parent.transform.localScale.y,createTabel.allTableObject[i].transform.localScale.z/createTabel.allTableObject[i].transform.parent.transform.localScale.z);
		}
		for(int i=0;i<noScaleObject.Length;i++)
		{
			noScaleObject[i].transform.localScale = new Vector3(noScaleObject[i].transform.localScale.x/noScaleObject[i].transform.parent.transform.localScale.x,noScaleObject[i].transform.localScale.y/noScaleObject[i].transform.parent.transform.localScale.y,noScaleObject[i].transform.localScale.z/noScaleObject[i].transform.parent.transform.localScale.z);
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
