// Stand-in for Unity's scene objects (UnityEngine): game objects, their components and transforms,
// prefabs from Resources, and the UI Text. Only the members that the game's scripts and its example
// call; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		// The copy is put into the scene; the placeholder prefabs hold nothing but a transform.
		public static Object Instantiate (Object original) {
			if (original == null) {
				throw new ArgumentException ("The Object you want to instantiate is null.");
			}
			GameObject source = (GameObject)original;
			return new GameObject (source.name + "(Clone)") { tag = source.tag };
		}

		// The object leaves the scene with its children.
		public static void Destroy (Object obj) {
			GameObject.scene.RemoveAll (o => {
				for (Transform t = o.transform; t != null; t = t.parent) {
					if (t.gameObject == obj) {
						return true;
					}
				}
				return false;
			});
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}

		// The components of type T on the active objects of the scene.
		public static T[] FindObjectsOfType<T> () where T : Object {
			return GameObject.scene.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<T> ()).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class GameObject : Object {
		// The objects of the loaded scene and those kept from earlier ones.
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool activeSelf = true;

		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		// An object under an inactive parent is inactive.
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) {
			return scene.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag) {
			return scene.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	// Keeps the pose relative to the parent, so that a child moves and turns with it.
	public class Transform : Component {
		Transform parentTransform;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		// Setting the parent keeps the world pose.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}

		// Moves along the object's own axes.
		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture : Component {
		public Rect pixelInset;

		// Its rectangle: the transform's position in viewport units times the screen, plus the inset.
		public bool HitTest (Vector3 screenPosition) {
			float left = transform.position.x * Screen.width + pixelInset.x;
			float bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x < left + pixelInset.width
				&& screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
		}
	}

	public static class Resources {
		// A prefab is a file of that name in Resources/ beside the build; it is not in the scene.
		public static Object Load (string path) {
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".prefab"))) {
				return null;
			}
			GameObject prefab = new GameObject (path);
			GameObject.scene.Remove (prefab);
			return prefab;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
