// Stand-in for Unity's engine: cameras, rays, colliders and bodies. Colliders are unit boxes around
// their object's position; there is no physics solver, and collisions come from the host (Engine).
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main => Engine.objects.Where (o => o.CompareTag ("MainCamera") && o.activeInHierarchy)
			.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);

		// A screen point is as many units across and up the camera's view, looking along its forward.
		public Ray ScreenPointToRay (Vector3 position) =>
			new Ray (transform.position + transform.rotation * new Vector3 (position.x, position.y, 0f), transform.forward);
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest collider of an active object that the ray passes through.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float nearest = float.PositiveInfinity;
			foreach (GameObject o in Engine.objects) {
				Collider collider = o.GetComponent<Collider> ();
				if (collider == null || !o.activeInHierarchy)
					continue;
				float distance = Entry (ray, o.transform.position);
				if (distance < nearest) {
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}

		static float Entry (Ray ray, Vector3 center)
		{
			float[] from = { ray.origin.x - center.x, ray.origin.y - center.y, ray.origin.z - center.z };
			float[] along = { ray.direction.x, ray.direction.y, ray.direction.z };
			float near = 0f, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				if (along[i] == 0f) {
					if (Math.Abs (from[i]) > 0.5f)
						return float.PositiveInfinity;
					continue;
				}
				float a = (-0.5f - from[i]) / along[i], b = (0.5f - from[i]) / along[i];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public readonly Collider collider;

		internal Collision (Collider collider) => this.collider = collider;

		public GameObject gameObject => collider.gameObject;
	}

	public class ControllerColliderHit
	{
		public readonly Collider collider;

		internal ControllerColliderHit (Collider collider) => this.collider = collider;

		public Transform transform => collider.transform;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		// One physics step of 0.02 s on a unit mass.
		public void AddForce (Vector3 force)
		{
			if (!isKinematic)
				velocity = velocity + force * 0.02f;
		}
	}
}
