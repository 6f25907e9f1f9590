/*
 * Bobs the transforms found by GetComponentsInChildren, which includes this object's own
 * transform, up and down on a sine wave whose phase depends on each one's x position. The result
 * is letters rippling as a travelling wave.
 */
using System;
using UnityEngine;

[Serializable]
public class TittleAnimation : MonoBehaviour
{
	private Transform[] letters;

	private Vector3[] letterStartPosition;

	public float waveLength;

	public float waveSpeed;

	public float waveAmplitude;

	public TittleAnimation()
	{
		waveLength = 1f;
		waveSpeed = 1f;
		waveAmplitude = 1f;
	}

	public virtual void Start()
	{
		letters = this.GetComponentsInChildren<Transform>();
		letterStartPosition = new Vector3[letters.Length];
		for (int i = 0; i < letters.Length; i++)
		{
			letterStartPosition[i] = letters[i].position;
		}
	}

	public virtual void Update()
	{
		this.waveLength = Mathf.Max(this.waveLength, 0.01f);
		// Only y changes, so each x stays at its start value and keeps a fixed phase. waveLength
		// is floored at 0.01 so the division never hits zero.
		for (int i = 0; i < this.letters.Length; i++) this.letters[i].position = this.letterStartPosition[i] + Vector3.up * (Mathf.Sin(Time.time * this.waveSpeed + this.letters[i].position.x / this.waveLength) * this.waveAmplitude);
	}
}
