/*
 * Rocks the object about the world z axis through its own position by a sine of time, up to
 * multiplier degrees either side of its starting rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class WaveMotion : MonoBehaviour
{
	public float speed;

	public float multiplier;

	public float offset;

	private Quaternion startingRotation;

	private float waveAngle;

	public WaveMotion()
	{
		speed = 1f;
		multiplier = 1f;
	}

	public virtual void Start()
	{
		startingRotation = transform.rotation;
	}

	public virtual void Update()
	{
		waveAngle = Mathf.Sin(Time.time * speed + offset) * multiplier;
		// Resetting to the start rotation first makes each frame's angle absolute instead of
		// adding onto the previous turn.
		transform.rotation = startingRotation;
		transform.RotateAround(transform.position, Vector3.forward, waveAngle);
	}
}
