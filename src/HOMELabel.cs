/*
 * Draws a text label from atlas sprites. Each character of the string is looked up in a table
 * built from keys_array and values_array to get a sprite name. setString lays the sprites out left
 * to right in a static batcher, shifts them for the anchor and rebuilds. Awake needs a
 * SpriteHolder object with a tk2dSprite and a batcher on this object.
 */
using UnityEngine;
using System.Collections.Generic;

//中间界面的标签
public class HOMELabel : MonoBehaviour {
	// 外部精灵 设计中使用的精灵，通过抽样，创建不同的标签面板 @HOMELABEL
	tk2dSprite externSprite;
	//  静态精灵批处理
	tk2dStaticSpriteBatcher batcher;

	//是否修正字母和字母之间的间距
	public bool fix_character_spacing;
	//字母和字母之间的间距
	public float character_spacing;
	//  键数列
	public string[] keys_array;
	//  值数列
	public string[] values_array;
	//  颜色值
	Color color_;
	//  用字典表示键和值数列
	Dictionary<string, string> character_table;
	//  设置初始标签面板定点
	public AnchorPoint anchor;
	//当前的标签面板字符串
	public string string_now;
	
	
	void Awake () 
	{
		externSprite = GameObject.Find("SpriteHolder").GetComponent<tk2dSprite>();
		batcher = this.GetComponent<tk2dStaticSpriteBatcher>();
		batcher.spriteCollection = externSprite.collection;
		//集合类型序列
		character_table = new Dictionary<string, string>();
		
		// values_array must be at least as long as keys_array, and a repeated key makes
		// Dictionary.Add throw.
		for(int i=0;i<keys_array.Length;i++)
		{
			character_table.Add(keys_array[i],values_array[i]);
		}
		//颜色初始化
		color_ = new Color(1,1,1,1);
		//设置标签面板的字符串
		setString(string_now);
	}
	
	void Start () {
	}
	
	public void handleInit () {
	}
	
	public void setString(string str) 
    {
		//  当前需要的标签面板到显示的集合
		string_now = str;
		//  设定所需前面将被创建或被重新设置的一般精灵的个数
		batcher.batchedSprites = new tk2dBatchedSprite[string_now.Length];
		string outChar;
		int spriteId;
		float length = 0;
		for (int i=0; i<string_now.Length; i++) 
        {
			tk2dBatchedSprite tk = new tk2dBatchedSprite ();
			tk.name = string.Format ("character{0:d}", i);
			//  查找键数列根据字符返回对应的精灵名称
			character_table.TryGetValue (string_now.Substring(i,1), out outChar);
			//  引用精灵列表中名为outchar的key
			spriteId = externSprite.GetSpriteIdByName(outChar);
		
			if (spriteId != -1) 
            {
				//  图像图集中的索引
				tk.spriteId = spriteId;
			}
			tk.color = color_;
			//没有父节点
			tk.parentId = -1;
			//设置一般精灵的位置
			tk.position = new Vector3(length,0,0);
		
			// With fixed spacing every character advances by character_spacing; otherwise the
			// advance is the x difference of the sprite's two boundsData entries.
			if(fix_character_spacing)
			{
				//如果设置需要修正字符之间间距，则将一般精灵的位置为右移间距的距离
			   	length = length + character_spacing;
			}
			else
			{
				//获取一般精灵主要类型的引用列表（此处为图集在资源库中的位置）
				tk2dSpriteDefinition sp = externSprite.Collection.spriteDefinitions[tk.spriteId];
				//字符的宽度
				float clen = sp.boundsData[1].x - sp.boundsData[0].x;
                //累加字符宽度
                length = length + clen;
			}
			batcher.batchedSprites[i] = tk;
		}

		//获取标签面板锚点。做位置移动
		switch (anchor)
		{
		// length is now the total advance. With widths 0.2 and 0.3 it is 0.5, so RIGHT moves the
		// characters from 0 and 0.2 to -0.5 and -0.3, and MIDDLE moves them to -0.25 and -0.05.
		// Other anchors keep the first character at x 0.
		case AnchorPoint.RIGHT:
			//  标签面板的长度
			for (int i=0; i<string_now.Length; i++) 
            {
				batcher.batchedSprites[i].position = batcher.batchedSprites[i].position - new Vector3(length, 0, 0);
			}
			break;
		case AnchorPoint.MIDDLE:
			//  标签面板的长度的一半
			for (int i = 0; i < string_now.Length; i++)
            {
				batcher.batchedSprites[i].position = batcher.batchedSprites[i].position - new Vector3(length/2, 0, 0);
			}
			break;
		}
		batcher.Build();
		
	}
	
	public Color color 
    {
		get 
            { 
                return color_; 
            }
		
		set 
		{
			if (value != color_) 
            {
				color_ = value;
				for (int i=0; i<batcher.batchedSprites.Length; ++i) 
                {
					// 设置色彩
					batcher.batchedSprites[i].color = color_;
					batcher.Build ();
				}
			}
		}
	}
	
	void Update () {
	}
	
	void OnDestroy() 
    {
	}
}
