/*
 * Spins the object by eulerAngles degrees per second, in local or world space as relativeTo
 * selects.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
	public Vector3 eulerAngles;

	public Space relativeTo;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(eulerAngles * Time.deltaTime, relativeTo);
	}
}
