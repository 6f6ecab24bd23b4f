// Stand-in for Unity's scene objects: game objects, components and the transform hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>The objects of the scene, or their components of that type, in creation order.</summary>
		public static Object[] FindObjectsOfType(Type type, bool includeInactive)
		{
			IEnumerable<GameObject> objects = GameObject.scene.Where(g => includeInactive || g.activeInHierarchy).ToArray();
			return type == typeof(GameObject) ? objects.ToArray<Object>() : objects.SelectMany(g => g.GetComponents(type)).ToArray<Object>();
		}

		/// <summary>A game object leaves the scene at once, with its children.</summary>
		public static void Destroy(Object obj)
		{
			// Unity delays Destroy until after the current frame's Update loop; here the object
			// leaves at once.
			GameObject go = obj as GameObject;
			// A component passed here is ignored, unlike Unity, which destroys it.
			if (go == null) { return; }
			go.transform.SetParent(null, true);
			go.Remove();
		}

		/// <summary>As Destroy, which here already acts at once.</summary>
		public static void DestroyImmediate(Object obj)
		{
			Destroy(obj);
		}

		/// <summary>A deep copy of a game object at the original's world place, with no parent.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			// Only game objects can be copied; a component fails this cast, unlike Unity, which
			// copies the component's object.
			GameObject source = (GameObject)(Object)original;
			GameObject copy = source.Copy();
			copy.transform.localRotation = source.transform.rotation;
			copy.transform.localPosition = source.transform.position;
			return (T)(Object)copy;
		}
	}

	public class GameObject : Object
	{
		/// <summary>Every object of the scene, in creation order.</summary>
		internal static readonly List<GameObject> scene = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			activeSelf = true;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public string tag { get; set; }
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable on the scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component[] GetComponents(Type type)
		{
			return components.Where(type.IsInstanceOfType).ToArray();
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only, unlike Unity, where a name with '/' is a path through
			// the hierarchy.
			return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		internal void Remove()
		{
			scene.Remove(this);
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Remove();
			}
		}

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				copy.components.Add(component.CopyTo(copy));
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy().transform.SetParent(copy.transform, false);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component CopyTo(GameObject owner)
		{
			// References to other objects are copied as they are. Unity instead points references
			// within the copied hierarchy at the new copies.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Set once the player loop has called Awake and Start.</summary>
		internal bool started;

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			return copy;
		}
	}

	/// <summary>Local position and rotation under a parent; there is no scale.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Vector3 localPosition { get; set; }
		internal Quaternion localRotation { get; set; } = Quaternion.identity;

		internal Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if (parentTransform != null) { parentTransform.children.Remove(this); }
			parentTransform = parent;
			if (parent != null) { parent.children.Add(this); }
			if (worldPositionStays)
			{
				rotation = worldRotation;
				position = worldPosition;
			}
		}

		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			Quaternion turn = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) { localRotation = localRotation * turn; }
			else { rotation = turn * rotation; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
		}

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) { localRotation = localRotation * turn; }
			else { rotation = turn * rotation; }
		}

		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
	}

	public class RectTransform : Transform
	{
	}
}
