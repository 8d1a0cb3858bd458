// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game's scripts call, really run by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		// A null or destroyed object tests false and equals null, as in the engine.
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame.
		public static void Destroy(Object o) { if (o) Host.doomed.Add(o); }
		public static void DestroyImmediate(Object o) { if (o) o.Remove(); }
		internal virtual void Remove() { destroyed = true; }

		public static Object Instantiate(Object original) {
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			// A component passed here fails the cast, unlike Unity, which clones the component's
			// GameObject. The copy gets only the name, layer, active flag, transform values and
			// children, while Unity's Instantiate also clones every component with its field
			// values.
			return ((GameObject)original).Copy(null);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public bool active = true;
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) {
			this.name = name;
			Host.objects.Add(this);
			AddComponent(typeof(Transform));
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// Awake runs as the component is added; Start waits for the next frame.
		public Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!GetComponent(required.type)) AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour script = component as MonoBehaviour;
			if (!ReferenceEquals(script, null)) {
				Host.behaviours.Add(script);
				if (active) script.Call("Awake");
			}
			return component;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public void SetActiveRecursively(bool state) {
			// Only the flag changes here, so a script added while its object was inactive never
			// gets Awake. Unity runs Awake when the object first becomes active.
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		// Active objects only.
		public static GameObject Find(string name) { return Host.objects.Find(o => o.active && o.name == name); }

		internal override void Remove() {
			if (destroyed) return;
			base.Remove();
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			foreach (Component component in components) component.destroyed = true;
			Host.objects.Remove(this);
			transform.parent = null;
		}

		// Copies the object with its transform and children.
		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(parent ? name : name + "(Clone)");
			copy.layer = layer;
			copy.active = active;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool started;

		// The engine finds a script's messages by name; an exception is printed and the game goes on.
		internal object Call(string message, params object[] args) {
			MethodInfo method = GetType().GetMethod(message, Any);
			if (method == null) return null;
			try {
				return method.Invoke(this, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine("Exception in " + GetType().Name + "." + message + ": " + e.InnerException);
				return null;
			}
		}

		public void StartCoroutine(string methodName) { Host.StartRoutine(this, methodName, (IEnumerator)Call(methodName)); }
		public void StartCoroutine(IEnumerator routine) { Host.StartRoutine(this, null, routine); }
		public void StopCoroutine(string methodName) { Host.routines.RemoveAll(r => r.owner == this && r.method == methodName); }
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		/// <summary>
		/// Position is a world value stored on each transform, so moving a parent here leaves its
		/// children where they are. In Unity, children move with their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
			}
		}
		// Inactive children too.
		public Transform FindChild(string name) { return children.Find(c => c.name == name); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
		// The angle is in radians.
		public void RotateAroundLocal(Vector3 axis, float angle) { rotation = rotation * Quaternion.Axis(axis, angle); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
