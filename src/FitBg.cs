using UnityEngine;

public class FitBg : MonoBehaviour {
	tk2dSprite sprite;

	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
		// Places the sprite so its pivot sits 320 pixels left of the right screen edge and
		// vertically centred, turned into world units; the current z is kept so draw order stays the same.
		Vector3 worldPoint = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 320, Screen.height / 2f, 0));
		sprite.transform.position = new Vector3(worldPoint.x, worldPoint.y, sprite.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
