/*
 * Spins the object about its up axis, faster when its rotation matches the camera's.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterSpin : MonoBehaviour
{
	public float bias;

	private float facingCamera;

	public Transform sceneCamera;

	public float speed;

	public CharacterSpin()
	{
		speed = 25f;
		bias = 1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The absolute quaternion dot runs 0..1, so with the defaults (speed 25, bias 1) the spin
		// rate moves between 25 and 50 degrees per second.
		facingCamera = Mathf.Abs(Quaternion.Dot(transform.rotation, sceneCamera.rotation));
		bias = Mathf.Max(bias, 0.01f);
		transform.Rotate(Vector3.up * speed * Time.deltaTime * (facingCamera + 1 / bias));
	}
}
