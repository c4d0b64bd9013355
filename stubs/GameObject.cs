// Stand-in for Unity's GameObject, Component, MonoBehaviour, Transform, Renderer and colliders:
// objects live in the loaded scene's list, components are kept in the order they were added.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class GameObject {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public string name;
		public bool active = true;
		public Transform transform;
		public Renderer renderer;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			renderer = AddComponent<Renderer>();
			scene.Add(this);
		}

		internal BoxCollider collider {
			get { return components.Find(c => c is BoxCollider) as BoxCollider; }
		}

		/// <summary>
		/// The scene's object of that name, active or not; an unknown name gets a blank placeholder.
		/// </summary>
		public static GameObject Find (string name) {
			return scene.Find(o => o.name == name) ?? new GameObject(name);
		}

		public void SetActiveRecursively (bool state) {
			active = state;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour){
				MonoBehaviour.all.Add(component as MonoBehaviour);
			}
			return component;
		}

		public T GetComponent<T> () where T : Component, new() {
			T[] present = GetComponents<T>();
			return present.Length > 0 ? present[0] : AddComponent<T>();
		}

		public T[] GetComponents<T> () where T : Component {
			List<T> found = new List<T>();
			foreach(Component c in components){
				if(c is T){
					found.Add(c as T);
				}
			}
			return found.ToArray();
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return gameObject.renderer; }
		}

		public string name {
			get { return gameObject.name; }
		}
	}

	public class MonoBehaviour : Component {
		internal static List<MonoBehaviour> all = new List<MonoBehaviour>();
		internal bool started;

		internal void Call (string method) {
			System.Reflection.MethodInfo m = GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if(m != null){
				m.Invoke(this, null);
			}
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Collider : Component {
	}

	/// <summary>
	/// size is in world units before the object's localScale.
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(0.3f, 0.3f, 0.3f);
	}

	public enum Space { World, Self }

	/// <summary>
	/// Keeps no hierarchy and no rotation of the axes: every Translate moves along world axes.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public void Translate (Vector3 translation) {
			position = position + translation;
		}

		public void Translate (Vector3 translation, Space relativeTo) {
			Translate(translation);
		}

		public void Translate (float x, float y, float z) {
			Translate(new Vector3(x, y, z));
		}

		public void Rotate (Vector3 eulerAngles) {
			this.eulerAngles = this.eulerAngles + eulerAngles;
		}
	}
}
