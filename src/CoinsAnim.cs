/*
 * Plays a coin flip animation and then sends the coin off screen. startState picks a frame set by
 * coinsCount, resets position, scale and alpha, and switches to the anim state, where Update steps
 * through the frames. After the last frame, iTween moves, shrinks and fades the object, and calls
 * addScore and completeState by message when done. Start must run before startState because it
 * caches the scale that startState restores.
 */
using UnityEngine;

//动画状态类型
public enum CoinAnimState{
	none,
	anim,
	wait
}

public class CoinsAnim : MonoBehaviour {
	
	//传过来的金币数
	public int coinsCount;
	//普通是的位置
	public Vector3 normalPosition;
	//隐藏游戏时的位置
	public Vector3 hidePosition;
	//缩放
	private Vector3 scale;
	//状态
	private CoinAnimState state;
	//金币图片，其定义分为大中小三类
	public Texture[] littleCoinFrames;
	public Texture[] middleCoinFrames;
	public Texture[] bigCoinFrames;
	//当前的金币图片（大中小三类中的一个）
	private Texture[] frames;
	//每一秒翻转的帧数
	public float framesPerSecond;
	//翻转的次数
	private int count;
	//翻页计时
	private float dT;
	//动画的运行时间
	private float runTime;
	
	void Start () {
		//初始位置设置
		gameObject.transform.position = hidePosition;
		
		//初始状态设置，初始时处于等待动画开始的状态
		state = CoinAnimState.wait;
		
		//初始缩放值设置
		scale = gameObject.transform.localScale;
	}
	
	void Update () {
		// In the anim state dT resets on each step, so at most one frame advances per Update; at
		// 10 frames per second a step needs 0.1 s of accumulated time.
		switch(state){
			//状态为播放动画时
		case CoinAnimState.anim:
			//时间累加
			dT += Time.deltaTime;
			//达到图像的翻页时间
			if(dT*framesPerSecond >= 1)
			{
				//计时置为0
				dT = 0;
				//次数加1
				count += 1;
			}

			//实际显示的画面为翻转次数对帧数取余
			int p = count % frames.Length;
			//获得精灵
			this.renderer.material.mainTexture = frames[p];
			//当翻完最后一帧时
			if(count>=frames.Length-1)
			{
				//伴随动画可在坐标方向上移动
				iTween.MoveTo(this.gameObject,iTween.Hash("delay",0.7f,"x",0f,"y",2f,"time",2f,"EaseType","linear","oncomplete","addScore"));		
				//伴随动画可在缩放方向上变化
				iTween.ScaleTo(gameObject,iTween.Hash("delay",0.7f,"x",this.gameObject.transform.localScale.x*0.4f,"z",this.gameObject.transform.localScale.z*0.4f));
				//在透明度方向上变化
				iTween.FadeTo(this.gameObject,iTween.Hash("delay",0.6f,"alpha",0,"time",2f,"EaseType","easeInCubic","oncomplete","completeState"));
				//将状态设置为等待状态
				state = CoinAnimState.wait;
			}
			break;
			//等待状态，等有人通知播放动画时，则判为启动状态
		case CoinAnimState.wait:
			break;
			
		}
	}
	//启动，其中有播放动画的代码
	public void startState(){
		//停止并恢复该物体上的iTween动画
		iTween.Stop(this.gameObject);
		iTween.Resume(this.gameObject);
		
		//初始位置设置
		this.gameObject.transform.position = normalPosition;
		//设置其本身的缩放值
		this.gameObject.transform.localScale = scale;
		//颜色设置，其中a=1
		Color color = this.gameObject.renderer.material.color;
		color.a = 1;
		//判当前的金币数是否大于1000，通过大中下决定使用的帧数量是哪种
		if(coinsCount>=1000){
			// 1000 or more coins uses the big set, 100 to 999 the middle set, and anything lower,
			// including zero or negative values, the little set.
			frames = bigCoinFrames;
		}else if(coinsCount>=100){
			frames = middleCoinFrames;
		}else{
			frames = littleCoinFrames;
		}
		
		this.gameObject.renderer.material.color = color;
		//begin with 0
		this.gameObject.renderer.material.mainTexture = frames[0];
		//设置第几次翻转为0
		count = 0;
		//设置状态为播放动画状态
		state = CoinAnimState.anim;
	}
	//加分
	void addScore(){
		// Sends the current saved gold plus this animation's coins to the TouchTable object as the
		// new gold value.
		GameObject.Find("TouchTable").SendMessage("stepGoldNow",PrisalorSaveFile.Instance().player_gold_now+coinsCount);
	}
	
	//完成状态
	void completeState(){
		gameObject.transform.position = hidePosition;
	}
}
