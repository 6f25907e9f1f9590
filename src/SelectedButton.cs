/*
 * Plays a six-frame strip on the highlight's main texture by stepping its x offset. The strip
 * restarts whenever SetAnimationStart is called and holds the last frame afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectedButton : MonoBehaviour
{
	[NonSerialized]
	public static int maxFrame = 5;

	private float animationStart;

	private float animationTime;

	public float animationSpeed;

	private int currentFrame;

	private float textureOffset;

	public SelectedButton()
	{
		animationSpeed = 1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.animationTime = Time.time - this.animationStart;
		// The frame is elapsed seconds times animationSpeed, clamped to 0..5 and floored, and each
		// frame moves the offset by 1/6. At speed 1, 2.5 s after the start gives frame 2 and
		// offset 0.333.
		this.currentFrame = Mathf.FloorToInt(Mathf.Clamp(this.animationTime * this.animationSpeed, 0f, SelectedButton.maxFrame));
		this.textureOffset = 1f / (SelectedButton.maxFrame + 1) * this.currentFrame;
		this.renderer.material.SetTextureOffset("_MainTex", new Vector2(this.textureOffset, 0f));
	}

	public virtual void SetAnimationStart(float time)
	{
		this.animationStart = time;
		this.currentFrame = 0;
	}
}
