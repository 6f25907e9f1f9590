/*
 * Drives a character through a scripted jump. Each frame it sets the height from heightCurve and
 * measures vertical speed from the change since the last frame. While airborne that speed weights
 * the up and down clips, and near the ground the script crossfades land to idle. Enabling the
 * component records the current height, and disabling it restores that height.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpTest : MonoBehaviour
{
	[NonSerialized]
	public static float maxVerticalSpeed = 5f;

	[NonSerialized]
	public static float landBlendDuration = 0.5f;

	private float verticalSpeed;

	private float previousYPosition;

	private float upDownBlend;

	private float idleLandBlend;

	public float startTime;

	public bool debug;

	public AnimationCurve heightCurve;

	public AnimationClip upAnimation;

	public AnimationClip downAnimation;

	public AnimationClip landAnimation;

	public AnimationClip idleAnimation;

	public float multiplier;

	public float offset;

	public AnimationCurve upDownBlendCurve;

	private bool isLanding;

	private float landStartTime;

	private bool isGrounded;

	private float storeHeight;

	public JumpTest()
	{
		multiplier = 1f;
	}

	public virtual void Start()
	{
		// Up and down sit on layer 1 above land and idle on layer 0; grounded frames fade the
		// layer 1 clips to 0 so the lower pair shows through.
		animation[upAnimation.name].layer = 1;
		animation[downAnimation.name].layer = 1;
		animation[landAnimation.name].layer = 0;
		animation[idleAnimation.name].layer = 0;
	}

	public virtual void Update()
	{
		Vector3 position = this.transform.position;
		// The curve is sampled at seconds since startTime; multiplier scales its height and offset
		// shifts it.
		position.y = this.heightCurve.Evaluate(Time.time - this.startTime) * this.multiplier + this.offset;
		this.transform.position = position;
		this.verticalSpeed = (this.transform.position.y - this.previousYPosition) / Time.deltaTime;
		this.previousYPosition = this.transform.position.y;
		// Maps speed in -5..5 to 0..1: rising at 5 gives 1, standing still gives 0.5, and falling
		// at 5 or faster gives 0. upDownBlendCurve then reshapes that value.
		this.upDownBlend = Mathf.Clamp01((this.verticalSpeed + JumpTest.maxVerticalSpeed) / (JumpTest.maxVerticalSpeed * 2));
		this.upDownBlend = this.upDownBlendCurve.Evaluate(this.upDownBlend);
		if (this.transform.position.y < 0.1f + this.offset) isGrounded = true; else this.isGrounded = false;
		if (this.isGrounded)
		{
			this.animation.Blend(this.upAnimation.name, 0f, 0.05f);
			this.animation.Blend(this.downAnimation.name, 0f, 0.05f);
			// landStartTime is taken only on the first grounded frame; any airborne frame resets
			// isLanding, so the next touchdown starts a new landing.
			if (!this.isLanding)
			{
				this.isLanding = true;
				this.landStartTime = Time.time;
			}
			// Land weight falls linearly from 1 to 0 over 0.5 s; for example, 0.25 s after
			// touchdown land and idle each get 0.5.
			this.idleLandBlend = 1 - Mathf.Clamp01((Time.time - this.landStartTime) / JumpTest.landBlendDuration);
			this.animation.Blend(this.landAnimation.name, this.idleLandBlend, 0.05f);
			this.animation.Blend(this.idleAnimation.name, 1 - this.idleLandBlend, 0.05f);
		}
		else
		{
			this.isLanding = false;
			this.animation.Blend(this.upAnimation.name, this.upDownBlend, 0.05f);
			this.animation.Blend(this.downAnimation.name, 1 - this.upDownBlend, 0.05f);
			this.idleLandBlend = 0;
		}
	}

	public virtual void OnGUI()
	{
		if (this.debug)
		{
			GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition("Vertical Speed: ", verticalSpeed.ToString()), new GUILayoutOption[0]);
			GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition("Up & Down Blend: ", upDownBlend.ToString()), new GUILayoutOption[0]);
			GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition("Idle & Land Blend: ", idleLandBlend.ToString()), new GUILayoutOption[0]);
		}
	}

	public virtual void OnEnable()
	{
		storeHeight = transform.position.y;
	}

	public virtual void OnDisable()
	{
		Vector3 position = transform.position;
		position.y = storeHeight;
		transform.position = position;
	}
}
