// Stand-in for Unity: plain physics, run each fixed step. Box colliders are the object's scale;
// a rigidbody has mass 1 and falls, comes to rest on top of a collider without a rigidbody,
// and touching colliders get OnCollisionEnter on both sides once per contact.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Collider : Component {
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
		public void AddForce (Vector3 force) => velocity += force * Engine.fixedDeltaTime;
		public void AddForce (float x, float y, float z) => AddForce(new Vector3(x, y, z));
	}

	public class Collision {
		public GameObject gameObject;
		public Collider collider;
	}

	public static class Physics {
		const float gravity = 9.81f, skin = 0.01f;
		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>(), contacts = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision (Collider collider1, Collider collider2) {
			ignored.Add((collider1, collider2));
			ignored.Add((collider2, collider1));
		}

		internal static void Reset () {
			ignored.Clear();
			contacts.Clear();
		}

		internal static void Step () {
			var active = Engine.objects.Where(o => o.activeInHierarchy).ToList();
			foreach (var body in active.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null)) {
				if (body.useGravity) body.velocity.y -= gravity * Engine.fixedDeltaTime;
				body.transform.position += body.velocity * Engine.fixedDeltaTime;
			}
			var colliders = active.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			var touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.rigidbody == null && b.rigidbody == null || ignored.Contains((a, b)) || !Touch(a, b)) continue;
					// Two bodies that both have rigidbodies are never pushed apart, and a body
					// whose centre is below the ground's top stays where it is; Unity separates
					// touching colliders in every direction.
					if (b.rigidbody == null) Rest(a, b);
					if (a.rigidbody == null) Rest(b, a);
					touching.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					Enter(a, b);
					Enter(b, a);
				}
			}
			contacts = touching;
		}

		static bool Touch (Collider a, Collider b) {
			Vector3 p = a.transform.position - b.transform.position, s = (a.transform.localScale + b.transform.localScale) * 0.5f;
			return System.Math.Abs(p.x) <= s.x + skin && System.Math.Abs(p.y) <= s.y + skin && System.Math.Abs(p.z) <= s.z + skin;
		}

		// a body whose centre is above the ground's top is set on it
		static void Rest (Collider body, Collider ground) {
			float top = ground.transform.position.y + ground.transform.localScale.y / 2;
			Vector3 p = body.transform.position;
			if (p.y < top) return;
			p.y = System.Math.Max(p.y, top + body.transform.localScale.y / 2);
			body.transform.position = p;
			if (body.rigidbody.velocity.y < 0) body.rigidbody.velocity.y = 0;
		}

		static void Enter (Collider self, Collider other) {
			var collision = new Collision { gameObject = other.gameObject, collider = other };
			// Send skips disabled behaviours, whereas Unity also delivers collision messages to
			// disabled scripts.
			foreach (var c in self.gameObject.components.ToArray()) Engine.Send(c, "OnCollisionEnter", collision);
		}
	}
}
