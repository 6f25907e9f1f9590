// Stand-in for the Unity engine's animation, not the engine: no bones or clips are played, only
// the weight of each clip's state, which the frame loop fades as Play and Blend ask.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public string name;

		public AnimationClip clip;

		public int layer;

		public float weight;

		private float targetWeight;

		private float fadeLeft;

		internal void FadeTo(float target, float length)
		{
			targetWeight = target;
			fadeLeft = length;
		}

		/// <summary>Moves the weight so that it reaches the target when the fade's time is over.</summary>
		internal void Sample(float deltaTime)
		{
			if (fadeLeft <= 0) return;
			if (deltaTime >= fadeLeft) weight = targetWeight;
			else weight += (targetWeight - weight) * deltaTime / fadeLeft;
			fadeLeft -= deltaTime;
		}
	}

	public class Animation : Behaviour, IEnumerable
	{
		private readonly List<AnimationState> states = new List<AnimationState>();

		/// <summary>The state of the clip with that name, made on first use.</summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state = states.Find(s => s.name == name);
				if (state == null) states.Add(state = new AnimationState { name = name });
				return state;
			}
		}

		public void AddClip(AnimationClip clip, string newName) => this[newName].clip = clip;

		/// <summary>Plays the clip at full weight and stops the others on its layer.</summary>
		public void Play(string animation)
		{
			AnimationState played = this[animation];
			foreach (AnimationState state in states)
				if (state.layer == played.layer)
				{
					state.weight = 0;
					state.FadeTo(0, 0);
				}
			played.weight = 1;
		}

		public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) => this[animation].FadeTo(targetWeight, fadeLength);

		public IEnumerator GetEnumerator() => states.GetEnumerator();

		internal void Sample(float deltaTime)
		{
			foreach (AnimationState state in states) state.Sample(deltaTime);
		}
	}

	public struct Keyframe
	{
		public float time, value;

		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}
	}

	public enum WrapMode
	{
		Clamp,
		Loop
	}

	/// <summary>Linear between its keys, clamped before the first; after the last, clamped or looped.</summary>
	public class AnimationCurve
	{
		private readonly Keyframe[] keys;

		public WrapMode postWrapMode;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public float Evaluate(float time)
		{
			float start = keys[0].time, end = keys[keys.Length - 1].time;
			if (postWrapMode == WrapMode.Loop && time > end && end > start) time = start + (time - start) % (end - start);
			if (time <= start) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time) return Mathf.Lerp(keys[i - 1].value, keys[i].value, (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
			return keys[keys.Length - 1].value;
		}
	}
}
