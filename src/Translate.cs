/*
 * Moves the object by translation units per second, in local or world space as relativeTo selects.
 */
using System;
using UnityEngine;

[Serializable]
public class Translate : MonoBehaviour
{
	public Space relativeTo;

	public Vector3 translation;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(translation * Time.deltaTime, relativeTo);
	}
}
