// Stand-in for the Unity engine's scene objects: not Unity, only the members the scripts in src/
// call and the few the host (example/) needs, doing that work plainly in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return (object)o != null && !o.destroyed;
		}

		public static void Destroy (Object o) {
			if ((object)o != null) Host.destroying.Add (o);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject o = (GameObject)original;
			GameObject copy = new GameObject (o.name + "(Clone)") { tag = o.tag, active = o.active };
			copy.components.Clear ();
			foreach (Component c in o.components) {
				Component k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				if (k is MonoBehaviour m) m.started = false;
				copy.components.Add (k);
			}
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static Object[] FindObjectsOfType (Type type) {
			return Host.scene.SelectMany (g => g.components).Where (type.IsInstanceOfType).ToArray ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// A new object stands in the scene; the host takes a prefab out of Host.scene.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.scene.Add (this);
		}

		public static GameObject Find (string name) {
			return Host.scene.FirstOrDefault (g => g.active && g.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each script of this object.
		/// </summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			bool received = false;
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToArray ()) {
				received |= m.Call (methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Console.Error.WriteLine ("Error: no script on '" + name + "' receives SendMessage '" + methodName + "'");
			}
		}

		internal void Remove () {
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ()) if (m.started) m.Call ("OnDestroy", null);
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Host.Resume (this, routine);
		}

		/// <summary>
		/// Calls this script's method of that name, if it has one, with the value as its argument.
		/// </summary>
		internal bool Call (string methodName, object value) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters ();
			object[] arguments = null;
			if (parameters.Length == 1) {
				Type type = parameters [0].ParameterType;
				arguments = new[] { type.IsInstanceOfType (value) ? value : Convert.ChangeType (value, type) };
			}
			method.Invoke (this, arguments);
			return true;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate (Vector3 translation) {
			position = position + translation;
		}
	}

	public class Collider : Component {
	}

	/// <summary>
	/// No collision is computed: Move moves the transform, and isGrounded is whatever the host sets.
	/// </summary>
	public class CharacterController : Collider {
		public bool isGrounded = true;
		public Vector3 velocity;

		public void Move (Vector3 motion) {
			transform.position = transform.position + motion;
			velocity = Time.deltaTime == 0 ? new Vector3 () : motion * (1 / Time.deltaTime);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest (Vector2 point) {
			return gameObject.active && point.x >= pixelInset.x && point.x < pixelInset.x + pixelInset.width
				&& point.y >= pixelInset.y && point.y < pixelInset.y + pixelInset.height;
		}
	}

	public class GUIText : Behaviour {
		public string text;
		public Vector2 pixelOffset;
		public int fontSize;
	}

	/// <summary>
	/// A blank placeholder: no pixels, only a name.
	/// </summary>
	public class Texture : Object {
	}

	public class Texture2D : Texture {
		public Texture2D (string name) {
			this.name = name;
		}
	}
}
