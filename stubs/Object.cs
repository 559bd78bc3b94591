// A stand-in for Unity's engine, not Unity itself: objects, components and the scene graph that
// the scripts in src/ use. It keeps state and runs messages; it draws and simulates nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityStandIn;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool Alive
		{
			get { return !destroyed; }
		}

		/// <summary>
		/// False when null or destroyed, as Unity's test of an object.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return (object)o != null && o.Alive;
		}

		/// <summary>
		/// A copy of the original's object, with the same kinds of component, named "name(Clone)",
		/// at the given pose. A component is answered with the copy's component of that kind.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Type[] kinds = source.components.Select(c => c.GetType()).Where(t => t != typeof(Transform)).ToArray();
			GameObject copy = new GameObject(source.name + "(Clone)", kinds);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		public static void Destroy(Object obj)
		{
			Host.Remove((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Host.objects.Add(this);
			ownTransform = (Transform)Add(typeof(Transform));
			foreach (Type kind in components)
			{
				Add(kind);
			}
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public Collider collider
		{
			get { return GetComponent(typeof(Collider)) as Collider; }
		}

		public Animation animation
		{
			get { return GetComponent(typeof(Animation)) as Animation; }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent(typeof(Rigidbody)) as Rigidbody; }
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type)
		{
			return components.Where(type.IsInstanceOfType).ToArray();
		}

		/// <summary>
		/// The first live object of the loaded scene with that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>
		/// Public string fields left null become "", as Unity's serializer leaves them; then
		/// OnEnable runs.
		/// </summary>
		Component Add(Type kind)
		{
			Component component = (Component)Activator.CreateInstance(kind);
			component.gameObject = this;
			components.Add(component);
			foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.FieldType == typeof(string) && field.GetValue(component) == null)
				{
					field.SetValue(component, "");
				}
			}
			Host.Send(component, "OnEnable", null);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool Alive
		{
			get { return gameObject.Alive; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Collider collider
		{
			get { return gameObject.collider; }
		}

		public Renderer renderer
		{
			get { return GetComponent(typeof(Renderer)) as Renderer; }
		}

		public AudioSource audio
		{
			get { return GetComponent(typeof(AudioSource)) as AudioSource; }
		}

		public Animation animation
		{
			get { return gameObject.animation; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	/// <summary>
	/// Keeps a world pose; a parent only places the object in the hierarchy.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		/// <summary>
		/// Degrees, each read back in 0..360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get { return rotation.EulerAngles(); }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 right
		{
			get { return rotation * new Vector3(1f, 0f, 0f); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform root
		{
			get { return parentTransform ? parentTransform.root : this; }
		}

		/// <summary>
		/// The child of that name, or null.
		/// </summary>
		public Transform Find(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}

		/// <summary>
		/// The children, as a foreach over a transform gives them.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return children.GetEnumerator();
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
}
