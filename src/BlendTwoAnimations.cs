/*
 * Crossfades two clips by blend, clamped to 0..1: at 1 the first clip gets full weight, at 0 the
 * second does, each fading over 0.05 s.
 */
using System;
using UnityEngine;

[Serializable]
public class BlendTwoAnimations : MonoBehaviour
{
	public float blend;

	public AnimationClip firstAnimation;

	public AnimationClip secondAnimation;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.blend = Mathf.Clamp01(this.blend);
		this.animation.Blend(firstAnimation.name, this.blend, 0.05f);
		this.animation.Blend(secondAnimation.name, 1 - this.blend, 0.05f);
	}
}
