// Stand-in for the Unity 4 engine (UnityEngine): the scene's objects and components.
// Only the members that the scripts call, with the Unity semantics they rely on.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// a game object, with its components and children
		public static void Destroy(Object obj)
		{
			// Destruction here is immediate, and only game objects are accepted, since a component
			// throws InvalidCastException at this cast. Unity instead delays Destroy until after
			// the current Update loop and can destroy a single component.
			GameObject gameObject = (GameObject)obj;
			foreach (Transform child in gameObject.transform.children.ToList())
				Destroy(child.gameObject);
			Player.objects.Remove(gameObject);
			gameObject.components.ForEach(c => c.destroyed = true);
			gameObject.destroyed = true;
		}

		// false for null or destroyed, as in Unity
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy)
			{
				Player.Send(behaviour, "Awake");
				Player.Send(behaviour, "OnEnable");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		// itself and every descendant
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return GetComponents<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		// an active object by name
		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Player.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Here enabled is a plain field, so setting it sends neither OnEnable nor OnDisable, while
		/// Unity's enabled property sends them.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	// no world-space propagation: position is where the object stands
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		// turns the forward axis towards the point, keeping up upward
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			double yaw = System.Math.Atan2(d.x, d.z), pitch = -System.Math.Atan2(d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z));
			localRotation = Quaternion.Euler((float)(pitch * 180 / System.Math.PI), (float)(yaw * 180 / System.Math.PI), 0);
		}
	}

	public class Renderer : Behaviour { }
	public class Collider : Behaviour { }
	public class Terrain : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class GUISkin : Object { }
}
