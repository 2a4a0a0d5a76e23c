// Replaces the HOTween tween library (namespace Holoville.HOTween.Core): the tween core that
// steps time, loops and callbacks, and the driver that runs it every frame.
using System;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	public abstract class ABSTweenComponent
	{
		internal float duration, elapsed;
		internal int loops = 1, loopsDone;
		internal bool autoKill = true, began, complete;
		internal Action onUpdate, onComplete;

		internal abstract void Begin();
		internal abstract void Apply(float time);
		internal abstract bool Targets(object target);
		internal virtual void Rewind() { }

		// Start values are read once, when the tween first plays.
		internal void Enter()
		{
			if (began) return;
			began = true;
			Begin();
		}

		// Moves the tween on by deltaTime; true once it is complete.
		internal bool Step(float deltaTime)
		{
			if (complete) return true;
			Enter();
			elapsed += deltaTime;
			while (true)
			{
				Apply(Math.Min(elapsed, duration));
				if (onUpdate != null) onUpdate();
				if (elapsed < duration) return false;
				if (loops >= 0 && ++loopsDone >= loops)
				{
					complete = true;
					if (onComplete != null) onComplete();
					return true;
				}
				elapsed -= duration;
				Rewind();
				if (duration <= 0) return false;
			}
		}
	}

	public class HOTweenDriver : MonoBehaviour
	{
		void Update() { HOTween.Update(Time.deltaTime); }
	}
}
