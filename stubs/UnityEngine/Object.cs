// Stand-in for the Unity engine: objects, components and the messages the scripts receive.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Destruction happens at once here, including OnDisable and OnDestroy, while Unity defers
		/// it to the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject gameObject) gameObject.DestroyTree();
			else ((Component)obj).DestroySelf();
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = original.CopyTo(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, kept;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.roots.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Host.Objects().FirstOrDefault(o => o.name == name);
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Notify(value ? "OnEnable" : "OnDisable", true);
		}

		void Notify(string message, bool top)
		{
			if (!top && !activeSelf) return;
			foreach (Component component in components.ToArray()) if (component.awake) component.Send(message);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Notify(message, false);
		}

		internal void SendMessage(string message, object argument)
		{
			foreach (Component component in components.ToArray())
				if (!component.destroyed && activeInHierarchy) component.Send(message, argument);
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Tree()));
		}

		internal void DestroyTree()
		{
			foreach (Component component in components.ToArray()) component.DestroySelf();
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
			transform.Detach();
			destroyed = true;
		}

		internal GameObject CopyTo(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components)
				if (!(component is Transform)) copy.components.Add(component.CopyTo(copy));
			foreach (Transform child in transform.children) child.gameObject.CopyTo(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awake, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Inactive children are searched too, whereas Unity's overload without arguments skips
		/// inactive objects.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.Tree().Select(o => o.GetComponent<T>()).FirstOrDefault(c => c is not null);
		}

		// A message is the script's own method of that name, private or public, with or without the argument.
		internal void Send(string message, object argument = null)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { argument }, null);
		}

		internal void DestroySelf()
		{
			if (awake && gameObject.activeInHierarchy) Send("OnDisable");
			if (awake) Send("OnDestroy");
			destroyed = true;
			gameObject.components.Remove(this);
		}

		internal Component CopyTo(GameObject owner)
		{
			// Fields are copied as they stand, so a reference to another object, even one inside
			// the copied tree, still points at the original. Unity's Instantiate redirects
			// references within the copied hierarchy to the copies.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.awake = copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Detach();
				parentTransform = value;
				if (value is null) Host.roots.Add(gameObject);
				else value.children.Add(this);
			}
		}

		internal void Detach()
		{
			if (parentTransform is null) Host.roots.Remove(gameObject);
			else parentTransform.children.Remove(this);
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Run(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
