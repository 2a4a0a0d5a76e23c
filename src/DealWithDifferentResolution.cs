/*
 * Sizes the orthographic camera so the design resolution fits the screen, then stores the
 * resulting half-width and half-height, in world units, in PrisalorSaveFile.
 */
using UnityEngine;

public class DealWithDifferentResolution : MonoBehaviour {
	
	[HideInInspector]
	//主摄相机
	public Camera mainCamera;
	//设计分辨率的宽度
	public float nativeResolutionWidth;
	//设计分辨率的高度
	public float nativeResolutionHeight;
	//一个单位对应的像素数
	public float oneUnityUnitPixel; // one unity unit <=> how many pixels
	
	/// <summary>
	/// With a 640x960 design and 320 pixels per unit, a 1024x768 screen gets size 1.5 from the
	/// height, while a 640x1136 screen gets 2*(1136/640)/2 = 1.775 from the width.
	/// </summary>
	void Start () {
		//获取相机的照相属性
		mainCamera = this.GetComponent<Camera>();
		//获得分辨率的宽度与像素定义的宽度的比值
		float scaleWidth = Screen.width*1.0f/nativeResolutionWidth;
		//获得分辨率的高度与像素定义的高度的比值
		float scaleHeight = Screen.height*1.0f/nativeResolutionHeight;
		//屏幕的宽高比
		float currentAspect = Screen.width*1.0f/Screen.height;
		
		//宽度比例较大时，按高度适配
		if(scaleWidth>scaleHeight){
			//  正交相机的视野范围由设计高度决定
			mainCamera.orthographicSize = nativeResolutionHeight/2/oneUnityUnitPixel;


		}else{
			//  正交相机的视野范围由设计宽度和屏幕宽高比决定
			mainCamera.orthographicSize = nativeResolutionWidth/oneUnityUnitPixel*(1.0f/currentAspect)/2.0f;


		}
		//屏幕尺寸赋值
		PrisalorSaveFile.Instance().sizeWidth = mainCamera.orthographicSize*currentAspect;
		PrisalorSaveFile.Instance().sizeHeight = mainCamera.orthographicSize;
	}
	
	void Update () {
	
	}
}
