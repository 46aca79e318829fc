// Stand-in for the Unity engine (not Unity itself): the objects, components and copying that the
// scripts in src/ call, plus what the host needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		/// <summary>
		/// Copies a GameObject with its children and their components. A field that points inside the
		/// copied hierarchy points at its copy; any other value is shared, as in Unity.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copias = new Dictionary<object, object>();
			var copia = Copiar((GameObject)original, null, copias);
			copia.name = original.name + "(Clone)";
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			foreach (var par in copias)
				if (par.Key is Component c && c is not Transform)
					for (var tipo = c.GetType(); tipo != typeof(MonoBehaviour) && tipo != typeof(Component); tipo = tipo.BaseType)
						foreach (var campo in tipo.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
							var valor = campo.GetValue(c);
							campo.SetValue(par.Value, valor != null && copias.TryGetValue(valor, out var nuevo) ? nuevo : valor);
						}
			return copia;
		}

		static GameObject Copiar(GameObject original, Transform padre, Dictionary<object, object> copias) {
			var copia = new GameObject(original.name);
			copias[original] = copia;
			copias[original.transform] = copia.transform;
			copia.SetActive(original.activeSelf);
			copia.transform.parent = padre;
			copia.transform.localPosition = original.transform.localPosition;
			copia.transform.rotation = original.transform.rotation;
			foreach (var c in original.componentes.Skip(1))
				copias[c] = copia.Agregar((Component)Activator.CreateInstance(c.GetType()));
			foreach (var hijo in original.transform.hijos)
				Copiar(hijo.gameObject, copia.transform, copias);
			return copia;
		}

		/// <summary>
		/// Removes the GameObject with its children at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) => Motor.porDestruir.Add((GameObject)obj);
	}

	public sealed class GameObject : Object {
		static int ultimoNumero;
		readonly int numero = ++ultimoNumero;
		internal readonly List<Component> componentes = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Agregar(new Transform());
			Motor.Objetos.Add(this);
		}

		internal static void Renumerar() => ultimoNumero = 0;

		/// <summary>
		/// Stays the same while the object lives.
		/// </summary>
		public int GetInstanceID() => numero;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Transform transform => (Transform)componentes[0];
		public GameObject gameObject => this;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => componentes.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() => (T)Agregar(new T());

		internal Component Agregar(Component componente) {
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool iniciado;

		public static void print(object message) => Console.WriteLine(message);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => new Coroutine(routine);
	}

	/// <summary>
	/// Rotation is kept as it is given; position is the parent's position plus localPosition.
	/// </summary>
	public sealed class Transform : Component {
		Transform padre;
		internal readonly List<Transform> hijos = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion rotation { get; set; }

		public Vector3 position {
			get => padre == null ? localPosition : padre.position + localPosition;
			set => localPosition = padre == null ? value : value - padre.position;
		}

		public Transform parent {
			get => padre;
			set {
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
			}
		}
	}

	public class Renderer : Component {
		public Material material { get; set; }
	}

	public class TextMesh : Component {
		public string text { get; set; }
	}

	public class GUITexture : Behaviour {
		public Color color { get; set; }
	}

	/// <summary>
	/// A name only: the art is not here.
	/// </summary>
	public class Material : Object {
		public Material(string name) => this.name = name;
	}
}
