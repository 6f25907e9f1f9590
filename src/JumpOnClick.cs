/*
 * Makes the object hop when a left click raycasts onto its own collider, then lets it fall back to
 * the height it had at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpOnClick : MonoBehaviour
{
	[NonSerialized]
	public static float gravity = 0.3f;

	[NonSerialized]
	public static float jumpSpeed = 0.03f;

	private float groundY;

	public Camera sceneCamera;

	/// <summary>
	/// This is a displacement per frame, added to y unscaled, while gravity removes 0.3 per second.
	/// At 60 fps a click's 0.03 drops by 0.005 each frame, so the hop rises for about six frames.
	/// </summary>
	private float ySpeed;

	public virtual void Start()
	{
		groundY = transform.position.y;
	}

	public virtual void Update()
	{
		if (transform.position.y > groundY)
		{
			ySpeed -= JumpOnClick.gravity * Time.deltaTime;
			float newY = transform.position.y + ySpeed;
			Vector3 position = transform.position;
			position.y = newY;
			transform.position = position;
		}
		if (transform.position.y <= groundY)
		{
			Vector3 position = transform.position;
			position.y = groundY;
			transform.position = position;
			ySpeed = 0f;
		}
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = this.sceneCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo = default(RaycastHit);
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider == this.collider)
			{
				ySpeed = JumpOnClick.jumpSpeed;
				Vector3 position = transform.position;
				// Lifts the object above groundY at once so the airborne check at the top of the
				// next Update passes; otherwise it would be snapped back and its speed cleared.
				position.y = groundY + JumpOnClick.jumpSpeed;
				transform.position = position;
			}
		}
	}
}
