// Replaces the HOTween tween library (namespace Holoville.HOTween): a small working version with
// only the members the game's scripts call.
using System;
using System.Collections.Generic;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using UnityEngine;

namespace Holoville.HOTween
{
	/// <summary>
	/// This stub has only three ease types; HOTween's EaseType has many more.
	/// </summary>
	public enum EaseType { Linear, EaseOutQuad, EaseOutCirc }

	public static class HOTween
	{
		static readonly List<ABSTweenComponent> running = new List<ABSTweenComponent>();
		static HOTweenDriver driver;

		// Sets up the per-frame driver once; To works before Init too.
		public static void Init()
		{
			if (driver) return;
			// A driver is only lost when the whole player is reset, and the tweens it drove with it.
			running.Clear();
			GameObject go = new GameObject("HOTween");
			driver = go.AddComponent<HOTweenDriver>();
			UnityEngine.Object.DontDestroyOnLoad(go);
		}

		public static Tweener To(object target, float duration, TweenParms parms)
		{
			Tweener t = new Tweener(target, duration, parms);
			Run(t);
			return t;
		}

		/// <summary>
		/// Returns nothing here; HOTween's Kill returns how many tweens it killed.
		/// </summary>
		public static void Kill() { running.Clear(); }
		public static void Kill(object target) { running.RemoveAll(c => c.Targets(target)); }

		internal static void Run(ABSTweenComponent c)
		{
			Init();
			if (!running.Contains(c)) running.Add(c);
		}

		internal static void Stop(ABSTweenComponent c) { running.Remove(c); }

		internal static void Update(float deltaTime)
		{
			foreach (ABSTweenComponent c in running.ToArray())
				if (running.Contains(c) && c.Step(deltaTime) && c.autoKill) running.Remove(c);
		}
	}

	public class TweenParms
	{
		internal readonly List<PropTween> props = new List<PropTween>();
		internal EaseType easeType = EaseType.EaseOutQuad;
		internal Action onUpdate, onComplete;
		internal bool autoKill = true;

		public TweenParms Prop(string propName, object endValue) { return Prop(propName, endValue, false); }
		public TweenParms Prop(string propName, object endValue, bool isRelative)
		{
			props.Add(new PropTween(propName, endValue, isRelative));
			return this;
		}
		public TweenParms NewProp(string propName, object endValue) { props.Clear(); return Prop(propName, endValue); }
		public TweenParms Ease(EaseType ease) { easeType = ease; return this; }
		public TweenParms OnUpdate(Action function) { onUpdate = function; return this; }
		public TweenParms OnComplete(Action function) { onComplete = function; return this; }
		public TweenParms AutoKill(bool active) { autoKill = active; return this; }
	}

	public class SequenceParms
	{
		internal Action onComplete;
		internal bool autoKill = true;
		internal int loops = 1;

		public SequenceParms OnComplete(Action function) { onComplete = function; return this; }
		public SequenceParms AutoKill(bool active) { autoKill = active; return this; }
		// -1 repeats forever.
		public SequenceParms Loops(int count) { loops = count; return this; }
	}

	public class Tweener : ABSTweenComponent
	{
		readonly object target;
		readonly TweenParms parms;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.parms = parms;
			this.duration = duration;
			onUpdate = parms.onUpdate;
			onComplete = parms.onComplete;
			autoKill = parms.autoKill;
		}

		internal override void Begin()
		{
			foreach (PropTween p in parms.props) p.Begin(target);
		}

		internal override void Apply(float time)
		{
			float f = Easing.Apply(parms.easeType, duration <= 0 ? 1f : time / duration);
			foreach (PropTween p in parms.props) p.Set(f);
		}

		internal override bool Targets(object t) { return ReferenceEquals(target, t); }
	}

	// Plays its tweens and intervals one after another.
	public class Sequence : ABSTweenComponent
	{
		readonly List<ABSTweenComponent> items = new List<ABSTweenComponent>();
		readonly List<float> starts = new List<float>();

		public Sequence(SequenceParms parms)
		{
			onComplete = parms.onComplete;
			autoKill = parms.autoKill;
			loops = parms.loops;
		}

		public void Append(ABSTweenComponent tween)
		{
			HOTween.Stop(tween);
			starts.Add(duration);
			items.Add(tween);
			duration += tween.duration;
		}

		public void AppendInterval(float seconds) { Append(new Tweener(null, seconds, new TweenParms())); }

		public void Play() { HOTween.Run(this); }

		internal override void Begin() { }

		internal override void Apply(float time)
		{
			for (int i = 0; i < items.Count; i++)
			{
				ABSTweenComponent item = items[i];
				if (time < starts[i] || item.complete) continue;
				item.Enter();
				item.Apply(Math.Min(time - starts[i], item.duration));
				if (item.onUpdate != null) item.onUpdate();
				if (time >= starts[i] + item.duration)
				{
					item.complete = true;
					if (item.onComplete != null) item.onComplete();
				}
			}
		}

		// A new loop plays the items again from the values they started from.
		internal override void Rewind()
		{
			foreach (ABSTweenComponent item in items) item.complete = false;
		}

		internal override bool Targets(object t) { return false; }
	}
}
