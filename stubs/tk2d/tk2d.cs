// Replaces 2D Toolkit's runtime: sprites from named sprite collections, animated sprites with clips,
// the static sprite batcher and the button. Only the members the game's scripts call; nothing is drawn.
using System;
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name;
	// [0] is the centre of the sprite's bounds, [1] their size.
	public Vector3[] boundsData = { Vector3.zero, Vector3.zero };
}

public class tk2dSpriteCollectionData
{
	public tk2dSpriteDefinition[] spriteDefinitions;

	public int GetSpriteIdByName(string name)
	{
		return Array.FindIndex(spriteDefinitions, d => d.name == name);
	}
}

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData collection;
	public int spriteId;
	public Vector3 scale = Vector3.one;
	public Color color { get; set; } = Color.white;

	public tk2dSpriteCollectionData Collection { get { return collection; } }

	public static tk2dSprite AddComponent(GameObject go, tk2dSpriteCollectionData spriteCollection, int spriteId)
	{
		tk2dSprite sprite = go.AddComponent<tk2dSprite>();
		sprite.collection = spriteCollection;
		sprite.spriteId = spriteId;
		return sprite;
	}

	public int GetSpriteIdByName(string name) { return collection.GetSpriteIdByName(name); }

	public Bounds GetBounds()
	{
		Vector3[] b = collection.spriteDefinitions[spriteId].boundsData;
		return new Bounds(Vector3.Scale(b[0], scale), Vector3.Scale(b[1], scale));
	}
}

public class tk2dSpriteAnimationClip
{
	public string name;
	public int[] frames;
	public float fps = 30f;
	public bool loop;
}

public class tk2dAnimatedSprite : tk2dSprite
{
	public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);

	public tk2dSpriteAnimationClip[] clips;
	// The clip that Play() starts.
	public int clipId;
	// When set, the clip at clipId starts at Start.
	public bool playAutomatically;
	public AnimationCompleteDelegate animationCompleteDelegate;
	tk2dSpriteAnimationClip playing;
	float clipTime;
	bool paused;

	void Start() { if (playAutomatically) Play(); }

	public void Play() { PlayClip(clipId); }
	public void Play(string name) { PlayClip(Array.FindIndex(clips, c => c.name == name)); }

	void PlayClip(int id)
	{
		clipId = id;
		playing = clips[id];
		clipTime = 0;
		paused = false;
		spriteId = playing.frames[0];
	}

	public void Stop() { playing = null; }
	public void Pause() { paused = true; }
	public void Resume() { paused = false; }

	void Update()
	{
		if (playing == null || paused) return;
		clipTime += Time.deltaTime;
		int frame = (int)(clipTime * playing.fps);
		if (frame >= playing.frames.Length && !playing.loop)
		{
			// A clip that plays once stops on its last frame.
			spriteId = playing.frames[playing.frames.Length - 1];
			playing = null;
			if (animationCompleteDelegate != null) animationCompleteDelegate(this, clipId);
			return;
		}
		spriteId = playing.frames[frame % playing.frames.Length];
	}
}

public class tk2dBatchedSprite
{
	public string name;
	public int spriteId;
	public int parentId;
	public Vector3 position;
	public Color color = Color.white;
}

public class tk2dStaticSpriteBatcher : MonoBehaviour
{
	public tk2dSpriteCollectionData spriteCollection;
	public tk2dBatchedSprite[] batchedSprites;

	// Where a renderer would build the batched mesh; nothing is drawn here.
	public void Build() { }
}

// A click that lands on this object's collider sends messageName to targetObject.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	public string buttonDownSprite, buttonUpSprite, buttonPressedSprite;
	public int buttonDownSpriteId = -1, buttonUpSpriteId = -1, buttonPressedSpriteId = -1;
	public tk2dSprite sprite;

	void Awake() { sprite = GetComponent<tk2dSprite>(); }

	public void UpdateSpriteIds()
	{
		buttonDownSpriteId = sprite.GetSpriteIdByName(buttonDownSprite);
		buttonUpSpriteId = sprite.GetSpriteIdByName(buttonUpSprite);
		buttonPressedSpriteId = sprite.GetSpriteIdByName(buttonPressedSprite);
	}

	void Update()
	{
		if (!Input.GetMouseButtonDown(0) || Camera.main == null || targetObject == null) return;
		RaycastHit hit;
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.gameObject == gameObject)
			targetObject.SendMessage(messageName);
	}
}
