// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform) and its frame loop. Unity does not run here: Host is the stand-in-only
// entry that the host's part calls to advance frames and to clear the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Copies a GameObject (or a component's GameObject) with its children and components.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Host.Clone(source, null, map);
			copy.name = source.name + "(Clone)";
			// Only public fields are copied into the clone's components here, unlike Unity, which
			// also copies private fields marked SerializeField and skips fields it cannot
			// serialize.
			foreach (KeyValuePair<object, object> pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
						f.SetValue(pair.Value, Host.CopyValue(f.GetValue(pair.Key), map));
			if (copy.activeInHierarchy)
				Host.Activate(copy, true);
			return (Object)map[original];
		}

		/// <summary>Takes a GameObject out of the scene, or removes a component, at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Host.MarkDestroyed(obj);
			Host.pendingDestroy.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public int layer;

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
				Host.Wake(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				if (transform.GetChild(i).gameObject.activeInHierarchy)
					found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Host.Activate(this, value);
		}

		/// <summary>Calls the named method, public or not, on every component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// In this stub a message that no component receives is silently ignored, unlike Unity,
			// where the default SendMessage option logs an error.
			foreach (Component component in components.ToArray())
				Host.Send(component, methodName, value == null ? new object[0] : new object[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled here is a plain field change with no OnEnable or OnDisable, unlike
		/// Unity's enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine { }

	public class WaitForFixedUpdate { }

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine to its first yield now, then one step a frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Host.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
			return new Coroutine();
		}
	}

	public class Transform : Component
	{
		internal Transform _parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				if (_parent != null)
					_parent.children.Remove(this);
				_parent = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// Positions here only add parent offsets and ignore parent rotation and scale, unlike
			// Unity's Transform.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// Only direct children are matched, by exact name, unlike Unity's Find, which also takes a
		/// slash-separated path.
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
	}

	/// <summary>Stand-in only: the frame loop and scene that the Unity player would run.</summary>
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> pendingDestroy = new List<Object>();
		internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

		/// <summary>One frame: Start on new components, Update on enabled ones, then coroutines and destroys.</summary>
		public static void Step(float deltaTime)
		{
			// No FixedUpdate or LateUpdate is called in this stub's frame, unlike Unity's.
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = coroutines.ToList();
			List<Behaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Behaviour>().ToList();
			foreach (Behaviour behaviour in live.Where(b => !b.started).ToList())
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy && !behaviour.destroyed)
				{
					behaviour.started = true;
					Send(behaviour, "Start", new object[0]);
				}
			foreach (Behaviour behaviour in live)
				if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy && !behaviour.destroyed)
					Send(behaviour, "Update", new object[0]);
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> routine in routines)
				if (!routine.Key.gameObject.activeInHierarchy || !routine.Value.MoveNext())
					coroutines.Remove(routine);
			foreach (Object obj in pendingDestroy.ToList())
			{
				if (obj is GameObject)
				{
					((GameObject)obj).transform.parent = null;
					objects.Remove((GameObject)obj);
				}
				else
					((Component)obj).gameObject.components.Remove((Component)obj);
			}
			pendingDestroy.Clear();
		}

		/// <summary>Empties the scene, the assets and the clock.</summary>
		public static void Clear()
		{
			objects.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			Resources.assets.Clear();
			Time.time = 0;
		}

		internal static void MarkDestroyed(Object obj)
		{
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go == null)
				return;
			foreach (Component component in go.components)
				component.destroyed = true;
			foreach (Transform child in go.transform.children)
				MarkDestroyed(child.gameObject);
		}

		internal static void Wake(Component component)
		{
			if (!component.awoken)
			{
				component.awoken = true;
				Send(component, "Awake", new object[0]);
			}
			if (component is Behaviour && ((Behaviour)component).enabled && component.gameObject.activeInHierarchy)
				Send(component, "OnEnable", new object[0]);
		}

		internal static void Activate(GameObject go, bool active)
		{
			foreach (Component component in go.components.ToArray())
			{
				if (active)
					Wake(component);
				else if (component is Behaviour && ((Behaviour)component).enabled)
					Send(component, "OnDisable", new object[0]);
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Activate(child.gameObject, active);
		}

		internal static void Send(Component target, string method, object[] args)
		{
			if (target.destroyed)
				return;
			for (Type t = target.GetType(); t != typeof(Component); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				if (m != null)
				{
					try
					{
						m.Invoke(target, args);
					}
					catch (TargetInvocationException e)
					{
						System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return;
				}
			}
		}

		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.SetActive(source.activeSelf);
			copy.layer = source.layer;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null)
			{
				parent.children.Add(copy.transform);
				copy.transform._parent = parent;
			}
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component component in source.components.Where(c => !(c is Transform)))
			{
				Component twin = (Component)Activator.CreateInstance(component.GetType(), true);
				twin.gameObject = copy;
				copy.components.Add(twin);
				map[component] = twin;
			}
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		internal static object CopyValue(object value, Dictionary<object, object> map)
		{
			object twin;
			if (value is Object && map.TryGetValue(value, out twin))
				return twin;
			if (value is Array)
			{
				Array array = (Array)((Array)value).Clone();
				for (int i = 0; i < array.Length; i++)
					array.SetValue(CopyValue(array.GetValue(i), map), i);
				return array;
			}
			if (value is IList && value.GetType().IsGenericType)
			{
				IList list = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value)
					list.Add(CopyValue(item, map));
				return list;
			}
			// Other values, including instances of serializable classes, are shared with the
			// original here, unlike Unity, which gives the clone its own copies of them.
			return value;
		}
	}
}
