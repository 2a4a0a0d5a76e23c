// Replaces the HOTween tween library (namespace Holoville.HOTween.Plugins): reading and writing a
// tweened field or property by name, value interpolation and the ease curves.
using System;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween.Plugins
{
	public class PropTween
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		readonly string name;
		readonly object endValue;
		readonly bool relative;
		object target, from, to;
		FieldInfo field;
		PropertyInfo property;
		Type type;

		internal PropTween(string name, object endValue, bool relative)
		{
			this.name = name;
			this.endValue = endValue;
			this.relative = relative;
		}

		internal void Begin(object target)
		{
			this.target = target;
			for (Type t = target.GetType(); t != null && field == null && property == null; t = t.BaseType)
			{
				field = t.GetField(name, Flags);
				if (field == null) property = t.GetProperty(name, Flags);
			}
			if (field == null && property == null) throw new MissingMemberException(target.GetType().Name, name);
			type = field != null ? field.FieldType : property.PropertyType;
			from = field != null ? field.GetValue(target) : property.GetValue(target);
			if (type == typeof(Quaternion))
			{
				// Rotations tween their Euler angles; an absolute end takes the short way round.
				Vector3 a = ((Quaternion)from).eulerAngles, e = (Vector3)endValue;
				from = a;
				to = relative ? a + e : new Vector3(a.x + Delta(a.x, e.x), a.y + Delta(a.y, e.y), a.z + Delta(a.z, e.z));
			}
			else if (type == typeof(Vector3)) to = relative ? (Vector3)from + (Vector3)endValue : endValue;
			else if (type == typeof(Color)) to = endValue;
			else
			{
				double a = Convert.ToDouble(from);
				from = a;
				to = relative ? a + Convert.ToDouble(endValue) : Convert.ToDouble(endValue);
			}
		}

		static float Delta(float a, float b) { return ((b - a) % 360 + 540) % 360 - 180; }

		internal void Set(float f)
		{
			object v;
			if (from is Vector3)
			{
				Vector3 a = (Vector3)from, c = a + ((Vector3)to - a) * f;
				v = type == typeof(Quaternion) ? (object)Quaternion.Euler(c) : c;
			}
			else if (from is Color)
			{
				Color a = (Color)from, b = (Color)to;
				v = new Color(a.r + (b.r - a.r) * f, a.g + (b.g - a.g) * f, a.b + (b.b - a.b) * f, a.a + (b.a - a.a) * f);
			}
			else
			{
				double d = (double)from + ((double)to - (double)from) * f;
				v = type == typeof(int) ? (int)Math.Round(d) : Convert.ChangeType(d, type);
			}
			if (field != null) field.SetValue(target, v); else property.SetValue(target, v);
		}
	}

	internal static class Easing
	{
		internal static float Apply(EaseType ease, float t)
		{
			switch (ease)
			{
				case EaseType.Linear: return t;
				case EaseType.EaseOutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
				default: return t * (2 - t);
			}
		}
	}
}
