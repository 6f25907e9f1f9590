// Stand-in for the Unity engine's camera and physics, not the engine: an orthographic camera
// only, and rays against box colliders.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>Half the height of the view, in world units.</summary>
		public float orthographicSize = 5;

		/// <summary>The first enabled camera in the scene.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go.GetComponent(typeof(Camera)) is Camera camera && camera.enabled) return camera;
				return null;
			}
		}

		/// <summary>A screen point in pixels from the bottom-left; z is the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unitsPerPixel = orthographicSize * 2 / Screen.height;
			var local = new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
			return transform.position + transform.rotation * local;
		}

		public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), transform.rotation * Vector3.forward);
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box collider that the ray enters from outside.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float nearest = float.PositiveInfinity;
			foreach (GameObject go in Engine.objects)
				foreach (Component c in go.components)
					if (c is BoxCollider box && box.enabled && Enters(ray, box.transform, out float distance) && distance < nearest)
					{
						nearest = distance;
						hitInfo.collider = box;
					}
			return hitInfo.collider;
		}

		private static bool Enters(Ray ray, Transform box, out float enter)
		{
			float far = float.PositiveInfinity;
			enter = float.NegativeInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float origin = ray.origin[axis], direction = ray.direction[axis], half = Math.Abs(box.localScale[axis]) / 2;
				float low = box.position[axis] - half, high = box.position[axis] + half;
				if (direction == 0)
				{
					if (origin < low || origin > high) return false;
					continue;
				}
				float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
				enter = Math.Max(enter, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return enter >= 0 && enter <= far;
		}
	}
}
