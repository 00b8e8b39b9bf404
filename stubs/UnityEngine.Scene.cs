// Stand-in for the Unity engine's UnityEngine namespace: only the members this game calls, for
// running it without the engine. This file: objects, the scene and the components its objects
// carry.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Base of everything the engine owns. A destroyed object compares equal to null.
	/// </summary>
	public class Object {
		internal bool lDestroyed;

		public virtual string name { get; set; } = string.Empty;

		private static List<Object> gDestroyAtFrameEnd = new List<Object>();

		/// <summary>
		/// As in the engine, the object goes at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj != null)
				gDestroyAtFrameEnd.Add(obj);
		}

		/// <summary>
		/// Host: ends the frame, destroying what Destroy was called on.
		/// </summary>
		public static void EndFrame() {
			foreach (Object lObject in gDestroyAtFrameEnd)
				DestroyNow(lObject);
			gDestroyAtFrameEnd.Clear();
		}

		private static void DestroyNow(Object obj) {
			if (obj == null)
				return;
			GameObject lObject = obj as GameObject;
			if (lObject != null) {
				foreach (Component lComponent in lObject.lComponents)
					lComponent.lDestroyed = true;
				lObject.lComponents.Clear();
				GameObject.gScene.Remove(lObject);
			}
			Component lOwned = obj as Component;
			if (lOwned != null && lOwned.gameObject != null)
				lOwned.gameObject.lComponents.Remove(lOwned);
			obj.lDestroyed = true;
		}

		private static bool IsNull(Object o) {
			return ReferenceEquals(o, null) || o.lDestroyed;
		}

		public static bool operator ==(Object a, Object b) {
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool(Object o) {
			return !IsNull(o);
		}

		public override bool Equals(object o) {
			return base.Equals(o);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// An object of the scene. The scene is a registry of objects: the game's engine scenes are
	/// not available, so Find makes any object the code asks for by a name that nothing in the
	/// scene has carried yet, with whatever components its code then asks for.
	/// </summary>
	public class GameObject : Object {
		internal static List<GameObject> gScene = new List<GameObject>();
		// Every name that an object of this scene has carried.
		private static HashSet<string> gSceneNames = new HashSet<string>();

		internal List<Component> lComponents = new List<Component>();
		private bool lActive = true;
		private bool lFromScene;
		private string lName = string.Empty;
		private Transform lTransform;

		public GameObject(string name) {
			lTransform = new Transform();
			lTransform.gameObject = this;
			lComponents.Add(lTransform);
			gScene.Add(this);
			this.name = name;
		}

		/// <summary>
		/// Host: starts a new, empty scene.
		/// </summary>
		public static void ResetScene() {
			gScene.Clear();
			gSceneNames.Clear();
		}

		public override string name {
			get { return lName; }
			set {
				lName = value;
				if (gScene.Contains(this))
					gSceneNames.Add(value);
			}
		}

		public Transform transform { get { return lTransform; } }

		public bool active { get { return lActive; } }

		public void SetActive(bool value) {
			lActive = value;
		}

		/// <summary>
		/// The active object with this name. A name that no object of the scene has carried gives
		/// a new scene object of that name; a name that one has carried gives null unless an active
		/// object carries it now.
		/// </summary>
		public static GameObject Find(string name) {
			foreach (GameObject lObject in gScene)
				if (lObject.lActive && lObject.lName == name)
					return lObject;
			if (gSceneNames.Contains(name))
				return null;
			GameObject lNew = new GameObject(name);
			lNew.lFromScene = true;
			return lNew;
		}

		public T GetComponent<T>() {
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(string type) {
			foreach (Component lComponent in lComponents)
				if (lComponent.GetType().Name == type)
					return lComponent;
			Type lType = typeof(GameObject).Assembly.GetType("UnityEngine." + type);
			if (lType == null)
				return null;
			return GetComponent(lType);
		}

		public Component GetComponent(Type type) {
			foreach (Component lComponent in lComponents)
				if (type.IsInstanceOfType(lComponent))
					return lComponent;
			// A scene object has every component its code uses.
			if (lFromScene && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
				return AddComponent(type);
			return null;
		}

		public Component AddComponent(Type componentType) {
			Component lComponent = (Component)Activator.CreateInstance(componentType);
			lComponent.gameObject = this;
			lComponents.Add(lComponent);
			return lComponent;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject == null ? null : gameObject.transform; } }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	/// <summary>
	/// Where an object stands, in world space (the stand-in keeps no parents).
	/// </summary>
	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		/// <summary>
		/// Moves along translation given in relativeTo's axes (world axes when it is null).
		/// </summary>
		public void Translate(Vector3 translation, Transform relativeTo) {
			if (relativeTo != null)
				position = position + relativeTo.rotation * translation;
			else
				position = position + translation;
		}

		/// <summary>
		/// Turns the forward axis toward worldPosition, keeping the up axis toward world up.
		/// </summary>
		public void LookAt(Vector3 worldPosition) {
			Vector3 lForward = worldPosition - position;
			if (lForward.magnitude > 1E-05f)
				rotation = Quaternion.LookRotation(lForward, Vector3.up);
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView { get; set; } = 60;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000;
		public RenderTexture targetTexture { get; set; }

		/// <summary>
		/// The object "Main Camera" of the scene, with its camera.
		/// </summary>
		public static Camera main {
			get {
				GameObject lObject = GameObject.Find("Main Camera");
				if (lObject == null)
					return null;
				Camera lCamera = lObject.GetComponent<Camera>();
				if (lCamera == null)
					lCamera = lObject.AddComponent<Camera>();
				return lCamera;
			}
		}

		/// <summary>
		/// Nothing is drawn without the engine: the target keeps its pixels.
		/// </summary>
		public void Render() {
		}
	}

	public class Shader : Object {
		public static Shader Find(string name) {
			Shader lShader = new Shader();
			lShader.name = name;
			return lShader;
		}
	}

	public class Material : Object {
		private Dictionary<string, Texture> lTextures = new Dictionary<string, Texture>();

		public Shader shader { get; set; }

		public Texture mainTexture {
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetTexture(string name, Texture value) {
			lTextures[name] = value;
		}

		private Texture GetTexture(string name) {
			Texture lTexture;
			return lTextures.TryGetValue(name, out lTexture) ? lTexture : null;
		}
	}

	/// <summary>
	/// A renderer of the scene, with five material slots (the game indexes up to 4).
	/// </summary>
	public class Renderer : Component {
		private Material[] lMaterials = new Material[] { new Material(), new Material(), new Material(), new Material(), new Material() };

		public bool enabled { get; set; } = true;

		public Material material {
			get { return lMaterials.Length > 0 ? lMaterials[0] : null; }
			set { sharedMaterial = value; }
		}

		public Material sharedMaterial {
			get { return lMaterials.Length > 0 ? lMaterials[0] : null; }
			set {
				if (lMaterials.Length == 0)
					lMaterials = new Material[1];
				lMaterials[0] = value;
			}
		}

		public Material[] materials {
			get { return (Material[])lMaterials.Clone(); }
			set { sharedMaterials = value; }
		}

		public Material[] sharedMaterials {
			get { return (Material[])lMaterials.Clone(); }
			set { lMaterials = (Material[])value.Clone(); }
		}
	}

	/// <summary>
	/// The state an animator plays, as set by CrossFade, and its parameters. Without the
	/// engine's controllers the state changes only by CrossFade.
	/// </summary>
	public class Animator : Behaviour {
		private string lState = string.Empty;
		private Dictionary<string, int> lIntegers = new Dictionary<string, int>();

		public float speed { get; set; } = 1;

		public void CrossFade(string stateName, float transitionDuration, int layer) {
			lState = stateName;
		}

		public void SetInteger(string name, int value) {
			lIntegers[name] = value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) {
			return new AnimatorStateInfo(lState);
		}
	}

	public struct AnimatorStateInfo {
		private string lName;

		internal AnimatorStateInfo(string name) {
			lName = name;
		}

		public bool IsName(string name) {
			return lName == name;
		}
	}

	public enum WrapMode {
		Once = 1,
		Loop = 2,
	}

	public class AnimationState {
		public WrapMode wrapMode { get; set; }
	}

	/// <summary>
	/// Legacy animation: any clip name has a state.
	/// </summary>
	public class Animation : Behaviour {
		private Dictionary<string, AnimationState> lStates = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] {
			get {
				AnimationState lState;
				if (!lStates.TryGetValue(name, out lState)) {
					lState = new AnimationState();
					lStates[name] = lState;
				}
				return lState;
			}
		}

		public bool Play(string animation) {
			return true;
		}

		public void Stop() {
		}
	}

	public class Light : Behaviour {
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1;
	}

	public class ParticleSystem : Component {
		public float emissionRate { get; set; } = 10;
	}

	public static class RenderSettings {
		public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1);
	}
}
