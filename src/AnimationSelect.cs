/*
 * Lets a mouse click on one of ten button objects switch four characters (dog, cat, turtle, owl)
 * to the same named animation. Start plays each character's walk clip and caches the
 * SelectedButton script on the highlight object. On a left click, Update raycasts from the scene
 * camera and checks whether the hit transform is a button. If that button's animation differs from
 * currentAnimation, Update fades every clip on every character to zero and turns off JumpTest. It
 * then fades in the chosen clips, restarts the highlight's frame animation and moves the highlight
 * onto the button.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationSelect : MonoBehaviour
{
	public GameObject cat;

	public GameObject dog;

	public Transform failureButton;

	public Transform idle2Button;

	public Transform idleButton;

	public Transform jumpButton;

	/// <summary>
	/// Name of the active button's animation. It starts null, so the first click on any button,
	/// including Walk, runs that button's branch even though Start already plays the walk clips.
	/// </summary>
	private string currentAnimation;

	public Camera sceneCamera;

	public Transform rollingButton;

	public Transform runButton;

	/// <summary>
	/// Cached once in Start from selectedButton. Every switch calls its SetAnimationStart with the
	/// current time so its frame strip replays from frame 0.
	/// </summary>
	private SelectedButton selectedButtonScript;

	public Transform selectedButton;

	public Transform sleepButton;

	public Transform successButton;

	public Transform talkButton;

	public GameObject turtle;

	public Transform walkButton;

	public GameObject owl;

	public virtual void Start()
	{
		// Each clip name is the animation name followed by the character name, the same pattern
		// every branch in Update uses, such as "Run Owl".
		dog.animation.Play("Walk Dog");
		cat.animation.Play("Walk Cat");
		turtle.animation.Play("Walk Turtle");
		owl.animation.Play("Walk Owl");
		this.selectedButtonScript = (SelectedButton)this.selectedButton.GetComponent(typeof(SelectedButton));
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = sceneCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo = default(RaycastHit);
			// A click that hits no collider, or a collider that is none of the buttons, changes
			// nothing.
			if (Physics.Raycast(ray, out hitInfo))
			{
				Transform hitTransform = hitInfo.transform;
				if (hitTransform == idleButton)
				{
					// Clicking the already active button is ignored, so the highlight animation is
					// not restarted and the fades are not reissued.
					if (currentAnimation != "Idle")
					{
						// This must run before the Blend calls below. It fades every state, the
						// new clip included, toward zero, and the later Blend then raises the new
						// clip's target weight back to full.
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Idle Dog");
						this.cat.animation.Blend("Idle Cat");
						this.turtle.animation.Blend("Idle Turtle");
						this.owl.animation.Blend("Idle Owl");
						selectedButton.position = idleButton.position;
						currentAnimation = "Idle";
					}
				}
				else if (hitTransform == talkButton)
				{
					if (currentAnimation != "Talk")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Talk Dog");
						this.cat.animation.Blend("Talk Cat");
						this.turtle.animation.Blend("Talk Turtle");
						this.owl.animation.Blend("Talk Owl");
						selectedButton.position = talkButton.position;
						currentAnimation = "Talk";
					}
				}
				else if (hitTransform == rollingButton)
				{
					if (currentAnimation != "Rolling")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Rolling Dog");
						this.cat.animation.Blend("Rolling Cat");
						this.turtle.animation.Blend("Rolling Turtle");
						this.owl.animation.Blend("Rolling Owl");
						selectedButton.position = rollingButton.position;
						currentAnimation = "Rolling";
					}
				}
				else if (hitTransform == successButton)
				{
					if (currentAnimation != "Success")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Success Dog");
						this.cat.animation.Blend("Success Cat");
						this.turtle.animation.Blend("Success Turtle");
						this.owl.animation.Blend("Success Owl");
						selectedButton.position = successButton.position;
						currentAnimation = "Success";
					}
				}
				else if (hitTransform == jumpButton)
				{
					if (currentAnimation != "Jump")
					{
						this.BlendAllCharactersToZero();
						// Jump plays no clip here. Enabling JumpTest on each character hands its
						// height and its up, down, land and idle blending to that script until the
						// next switch disables it.
						selectedButtonScript.SetAnimationStart(Time.time);
						((JumpTest)dog.GetComponent(typeof(JumpTest))).enabled = true;
						((JumpTest)cat.GetComponent(typeof(JumpTest))).enabled = true;
						((JumpTest)turtle.GetComponent(typeof(JumpTest))).enabled = true;
						((JumpTest)owl.GetComponent(typeof(JumpTest))).enabled = true;
						selectedButton.position = jumpButton.position;
						currentAnimation = "Jump";
					}
				}
				else if (hitTransform == idle2Button)
				{
					if (currentAnimation != "Idle 2")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Idle 2 Dog");
						this.cat.animation.Blend("Idle 2 Cat");
						this.turtle.animation.Blend("Idle 2 Turtle");
						this.owl.animation.Blend("Idle 2 Owl");
						selectedButton.position = idle2Button.position;
						currentAnimation = "Idle 2";
					}
				}
				else if (hitTransform == runButton)
				{
					if (currentAnimation != "Run")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Run Dog");
						this.cat.animation.Blend("Run Cat");
						this.turtle.animation.Blend("Run Turtle");
						this.owl.animation.Blend("Run Owl");
						selectedButton.position = runButton.position;
						currentAnimation = "Run";
					}
				}
				else if (hitTransform == failureButton)
				{
					if (currentAnimation != "Failure")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Failure Dog");
						this.cat.animation.Blend("Failure Cat");
						this.turtle.animation.Blend("Failure Turtle");
						this.owl.animation.Blend("Failure Owl");
						selectedButton.position = failureButton.position;
						currentAnimation = "Failure";
					}
				}
				else if (hitTransform == sleepButton)
				{
					if (currentAnimation != "Sleep")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Sleep Dog");
						this.cat.animation.Blend("Sleep Cat");
						this.turtle.animation.Blend("Sleep Turtle");
						this.owl.animation.Blend("Sleep Owl");
						selectedButton.position = sleepButton.position;
						currentAnimation = "Sleep";
					}
				}
				else if (hitTransform == walkButton)
				{
					if (currentAnimation != "Walk")
					{
						this.BlendAllCharactersToZero();
						selectedButtonScript.SetAnimationStart(Time.time);
						this.dog.animation.Blend("Walk Dog");
						this.cat.animation.Blend("Walk Cat");
						this.turtle.animation.Blend("Walk Turtle");
						this.owl.animation.Blend("Walk Owl");
						selectedButton.position = walkButton.position;
						currentAnimation = "Walk";
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears every character's current motion by fading all its clips out and disabling JumpTest,
	/// whose OnDisable puts the character back at the height it had when enabled. Every switch
	/// calls this first, so leaving Jump always stops the jump script.
	/// </summary>
	public virtual void BlendAllCharactersToZero()
	{
		BlendAllToZero(dog);
		BlendAllToZero(cat);
		BlendAllToZero(turtle);
		BlendAllToZero(owl);
		((JumpTest)dog.GetComponent(typeof(JumpTest))).enabled = false;
		((JumpTest)cat.GetComponent(typeof(JumpTest))).enabled = false;
		((JumpTest)turtle.GetComponent(typeof(JumpTest))).enabled = false;
		((JumpTest)owl.GetComponent(typeof(JumpTest))).enabled = false;
	}

	/// <summary>
	/// Walks every AnimationState on the character's Animation component and blends each toward
	/// weight 0 with the default fade, so clips fade out rather than stopping at once.
	/// </summary>
	public virtual void BlendAllToZero(GameObject character)
	{
		Animation a = character.animation;
		AnimationState animationState;
		System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(a);
		while (enumerator.MoveNext())
		{
			object obj = enumerator.Current;
			if (!(obj is AnimationState)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(AnimationState));
			animationState = (AnimationState)obj;
			a.Blend(animationState.name, 0f);
			UnityScript.Lang.UnityRuntimeServices.Update(enumerator, animationState);
		}
	}
}
