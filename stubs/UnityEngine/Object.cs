// Stand-in for Unity: objects, components and scripts, as Cubot's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal virtual bool alive => true;

		// false for null and for destroyed objects, as CameraScript's if (this.target) expects
		public static implicit operator bool (Object o) => (object)o != null && o.alive;

		/// <summary>
		/// Unlike Unity, this Instantiate accepts only a GameObject, ignores the rotation and
		/// copies no child objects. It copies each component shallowly with MemberwiseClone, so
		/// fields that pointed at the source or its components still point there in the clone;
		/// Unity points them at the clone's own copies.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)");
			clone.components.Clear();
			foreach (var c in source.components) clone.components.Add(c.Copy(clone));
			clone.transform = clone.GetComponent<Transform>();
			clone.transform.parent = null;
			clone.transform.position = position;
			return clone;
		}

		public static void Destroy (Object obj, float t = 0) => Engine.Destroy(obj, t);
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, destroyed;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal override bool alive => !destroyed;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) => activeSelf = value;
		public static GameObject Find (string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		public T GetComponent<T> () where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent (Type type) => components.Find(type.IsInstanceOfType);
		public T AddComponent<T> () where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool alive => gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent (Type type) => gameObject.GetComponent(type);

		internal Component Copy (GameObject owner) {
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// StartCoroutine returns nothing here, where Unity returns a Coroutine.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) => Engine.Run(this, routine);
		public void StartCoroutine_Auto (IEnumerator routine) => Engine.Run(this, routine);
		public static void print (object message) => Console.WriteLine(message);
	}

	// no rotation or scale is inherited: a child is its parent's position plus its own
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition, localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Translate (float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Translate (Vector3 translation) => localPosition += translation;
	}
}
