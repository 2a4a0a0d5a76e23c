 /*
  * Drives one color block's gray level: a brightness in 0..1 becomes an RGB gray that is pushed to
  * both the tk2d sprite and a per-object material copy, and startFlash animates brightness from 1
  * back to 0 through a tween that calls setBrightness on every update.
  */
 using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Core;


//每个色块的脚本
public class Box : MonoBehaviour 
{
	//  最暗时的亮度
	const float spriteDarkF = 0.320f;
	//  最亮时的亮度
    const float spriteLightF = 1;
	//  色块的精灵
    public tk2dSprite boardSprite=null;
	//  颜色深浅值
    public float brightness = 0.0f;
	//  默认
    public Material defaultMaterial = null;
    //  当前材质
    public Material instanceMaterial = null;
    //  临时颜色
    Color tmpColor;
    //  当前值
    float curV;
	
	void Awake() 
    {
       
    }
	
	//  启动
	void Start () 
    {
        
		defaultMaterial = renderer.sharedMaterial;
		// A private copy of the material means color changes on this block leave other renderers
		// that use the shared material untouched.
		instanceMaterial =  (Material)Instantiate(renderer.sharedMaterial);
		brightness = 0;
		setBrightness();
	}
	
	//  设置深浅
	public void setBrightness() 
    {
		if (brightness > 1) 
        {
			brightness = 1;
		} 
        else if(brightness< 0) 
        {
			brightness = 0;
		}
		
		// Maps 0..1 onto 0.32..1.0, so a brightness of 0.5 gives 0.32 + 0.34 = 0.66.
		curV = spriteDarkF + brightness*0.68f;
		tmpColor.r = curV;
		tmpColor.g = curV;
		tmpColor.b = curV;
		tmpColor.a = 1;
		boardSprite.color = tmpColor;
        
		instanceMaterial.color = tmpColor;
		renderer.material = instanceMaterial;
    }

	//  执行此方法
	public void startFlash() 
    {
		brightness = 1;
		Sequence fshSequence = new Sequence(new SequenceParms().AutoKill(true));
		fshSequence.Append(HOTween.To(this, 1f, new TweenParms()
			.NewProp("brightness", 0)
			.OnUpdate(setBrightness)
			));
		
		fshSequence.Play();
		
	}
	
	//  设置普通的深浅度
	public void setNormalBrightness() {
		brightness = 1;
		setBrightness();
	}
	
	void OnDestroy() { 
	}
}
