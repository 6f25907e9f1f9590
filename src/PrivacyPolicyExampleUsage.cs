/*
 * Spawns one copy of the assigned privacy policy prefab at the origin when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class PrivacyPolicyExampleUsage : MonoBehaviour
{
	public GameObject PrivacyPolicyPrefab;

	public virtual void Start()
	{
		UnityEngine.Object.Instantiate(PrivacyPolicyPrefab, Vector3.zero, Quaternion.identity);
	}
}
