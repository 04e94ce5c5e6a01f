// Stand-in for the Unity engine (4.x API), which hosts the game's scripts and cannot be had here.
// It holds only the types and members that the scripts call, doing their work in one static scene,
// plus the class Motor, through which the host (example/) builds scenes, gives input and runs frames.
// No renderer and no physics engine: drawing does nothing, and the host reports contacts by SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	// The object leaves the scene at the end of the frame.
	public static void Destroy(Object obj) {
		Motor.destruidos.Add((GameObject) obj);
	}
}

public sealed class GameObject : Object {
	public string name;
	public bool activeSelf = true;
	public readonly Transform transform;
	internal readonly List<Component> componentes = new List<Component>();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Motor.objetos.Add(this);
	}

	public static GameObject Find(string name) {
		return Motor.objetos.FirstOrDefault(o => o.activeSelf && o.name == name);
	}

	public static GameObject CreatePrimitive(PrimitiveType type) {
		GameObject primitivo = new GameObject(type.ToString());
		primitivo.AddComponent<Renderer>();
		return primitivo;
	}

	public T AddComponent<T>() where T : Component, new() {
		T componente = new T();
		componente.gameObject = this;
		componentes.Add(componente);
		if (componente is MonoBehaviour script) Motor.scripts.Add(script);
		return componente;
	}

	public T GetComponent<T>() where T : Component {
		return componentes.OfType<T>().FirstOrDefault();
	}

	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public Light light { get { return GetComponent<Light>(); } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	public AudioSource audio { get { return GetComponent<AudioSource>(); } }

	public void SetActive(bool value) {
		activeSelf = value;
	}

	// Calls the method of that name on every script of the object, as Unity does; none on an inactive one.
	public void SendMessage(string methodName, object value) {
		if (activeSelf)
			foreach (MonoBehaviour script in componentes.OfType<MonoBehaviour>().ToList())
				Motor.chama(script, methodName, value);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public string name { get { return gameObject.name; } }
	public Transform transform { get { return gameObject.transform; } }
	public Renderer renderer { get { return gameObject.renderer; } }
	public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool iniciado;
}

// No parents: local and world values are the same.
public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Quaternion rotation = new Quaternion(0, 0, 0, 1);
	public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
	public Vector3 eulerAngles {
		get { return rotation.eulerAngles; }
		set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
	}
	public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
}

public class Renderer : Component {
	public Material material;
}

public class TrailRenderer : Renderer {
	public float time, startWidth, endWidth;
}

public class Material : Object {
	public Shader shader;
	public Color color = new Color(1, 1, 1, 1);
	public Material(Shader shader) { this.shader = shader; }
}

public class Shader : Object {
	public string name;
	public static Shader Find(string name) { return new Shader { name = name }; }
}

public class Texture : Object {
	public int width, height;
	// A blank placeholder of the given size.
	public Texture(int width, int height) { this.width = width; this.height = height; }
}

public enum LightType { Point, Directional }

public class Light : Behaviour {
	public LightType type;
}

public class AudioSource : Behaviour {
	public float volume = 1;
}

// No gravity and no collision solving: a force only changes the velocity.
public class Rigidbody : Component {
	public float mass = 1;
	public Vector3 velocity;
	public void AddRelativeForce(Vector3 force) {
		velocity = velocity + transform.rotation * force * (0.02f / mass);
	}
}

// The one ground is the plane y = 0.
public class CharacterController : Component {
	public bool isGrounded;
	public void Move(Vector3 motion) {
		Vector3 destino = transform.position + motion;
		isGrounded = destino.y <= 0;
		if (isGrounded) destino.y = 0;
		transform.position = destino;
	}
}

// What the host reports of a contact: the other object.
public class Collision {
	public readonly GameObject gameObject;
	public Collision(GameObject other) { gameObject = other; }
	public Transform transform { get { return gameObject.transform; } }
	public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
}

public enum PrimitiveType { Cube }

public enum KeyCode { E, F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11 }

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3 {
	public float x, y, z;
	public static readonly Vector3 zero = new Vector3(0, 0, 0);
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
}

// Euler angles in Unity's order: about z, then x, then y.
public struct Quaternion {
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

	public static Quaternion Euler(float x, float y, float z) {
		return eixo(0, 1, 0, y) * eixo(1, 0, 0, x) * eixo(0, 0, 1, z);
	}

	static Quaternion eixo(float ex, float ey, float ez, float graus) {
		double meio = graus * Math.PI / 360;
		float seno = (float) Math.Sin(meio);
		return new Quaternion(ex * seno, ey * seno, ez * seno, (float) Math.Cos(meio));
	}

	public static Quaternion operator *(Quaternion a, Quaternion b) {
		return new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator *(Quaternion q, Vector3 v) {
		Vector3 u = new Vector3(q.x, q.y, q.z);
		Vector3 t = vetorial(u, v) * 2;
		return v + t * q.w + vetorial(u, t);
	}

	static Vector3 vetorial(Vector3 a, Vector3 b) {
		return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	// Read back from the rotation matrix, each angle in [0, 360).
	public Vector3 eulerAngles {
		get {
			double m12 = 2.0 * (y * z - w * x), m02 = 2.0 * (x * z + w * y), m22 = 1 - 2.0 * (x * x + y * y);
			double m10 = 2.0 * (x * y + w * z), m11 = 1 - 2.0 * (x * x + z * z);
			return new Vector3(graus(Math.Asin(Math.Clamp(-m12, -1, 1))), graus(Math.Atan2(m02, m22)), graus(Math.Atan2(m10, m11)));
		}
	}

	static float graus(double radianos) {
		double graus = radianos * 180 / Math.PI;
		return (float) (graus < 0 ? graus + 360 : graus);
	}
}

public struct Color {
	public float r, g, b, a;
	public static readonly Color red = new Color(1, 0, 0, 1);
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector2 point) {
		return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}
}

public static class Random {
	static readonly System.Random gerador = new System.Random();
	public static float value { get { return (float) gerador.NextDouble(); } }
}

public static class Time {
	public static float deltaTime;
}

public static class Screen {
	public static int width = 1024, height = 768;
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
}

public static class Input {
	public static float GetAxis(string axisName) { float valor; return Motor.eixos.TryGetValue(axisName, out valor) ? valor : 0; }
	public static bool GetButton(string buttonName) { return Motor.botoes.Contains(buttonName); }
	public static bool GetKeyDown(KeyCode key) { return Motor.teclasDoQuadro.Contains(key); }
	public static bool GetMouseButton(int button) { return button == 0 && Motor.mouseSegurado; }
	public static bool GetMouseButtonUp(int button) { return button == 0 && Motor.mouseSolto; }
}

public class Event {
	public static Event current = new Event();
	// GUI pixels, y down.
	public Vector2 mousePosition;
}

public static class GUI {
	public static void DrawTexture(Rect position, Texture image) { }
	public static string TextArea(Rect position, string text) {
		Motor.textosGui.Add(text);
		return text;
	}
	public static bool Button(Rect position, string text) {
		Motor.textosGui.Add(text);
		return Motor.mouseSolto && position.Contains(Event.current.mousePosition);
	}
}

public static class Application {
	public static string loadedLevelName { get; internal set; }
	public static void LoadLevel(string name) { Motor.cenaPedida = name; }
	public static void LoadLevel(int index) { Motor.cenaPedida = index >= 0 && index < Motor.cenas.Length ? Motor.cenas[index] : index.ToString(); }
	public static void Quit() { Motor.saiu = true; }
}

// The host's side of the stand-in: the scene, the input of the next frame, and the frames themselves.
public static class Motor {
	public static readonly List<GameObject> objetos = new List<GameObject>();
	internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	internal static readonly List<GameObject> destruidos = new List<GameObject>();
	internal static string cenaPedida;
	static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

	// The build order, and who builds a scene of it by name.
	public static string[] cenas = new string[0];
	public static Action<string> constroiCena;

	// Input: axes, buttons and the mouse hold until changed; keys pressed and the mouse release last one frame.
	public static readonly Dictionary<string, float> eixos = new Dictionary<string, float>();
	public static readonly HashSet<string> botoes = new HashSet<string>();
	public static readonly HashSet<KeyCode> teclasDoQuadro = new HashSet<KeyCode>();
	public static bool mouseSegurado, mouseSolto;

	// What the GUI showed in the last frame, and whether Application.Quit was called.
	public static readonly List<string> textosGui = new List<string>();
	public static bool saiu;

	// Clears the scene and builds the named one; one that is not in the build order is logged and the scene stays.
	public static void carregaCena(string nome) {
		cenaPedida = null;
		if (Array.IndexOf(cenas, nome) < 0) {
			Debug.Log("Level '" + nome + "' couldn't be loaded because it has not been added to the build settings.");
			return;
		}
		objetos.Clear();
		scripts.Clear();
		destruidos.Clear();
		Application.loadedLevelName = nome;
		constroiCena(nome);
	}

	public static void rodaQuadro(float duracao) {
		Time.deltaTime = duracao;
		List<MonoBehaviour> novos;
		while ((novos = scripts.Where(s => !s.iniciado && s.gameObject.activeSelf).ToList()).Count > 0)
			foreach (MonoBehaviour script in novos) {
				script.iniciado = true;
				chama(script, "Start", null);
			}
		List<MonoBehaviour> iniciados = scripts.Where(s => s.iniciado).ToList();
		foreach (MonoBehaviour script in iniciados)
			if (script.gameObject.activeSelf) chama(script, "Update", null);
		textosGui.Clear();
		foreach (MonoBehaviour script in iniciados)
			if (script.gameObject.activeSelf) chama(script, "OnGUI", null);
		teclasDoQuadro.Clear();
		mouseSolto = false;
		foreach (GameObject objeto in destruidos) {
			objetos.Remove(objeto);
			scripts.RemoveAll(s => s.gameObject == objeto);
		}
		destruidos.Clear();
		if (cenaPedida != null) carregaCena(cenaPedida);
	}

	// Finds the message by name, with any access, once per type; an exception is logged and the frame goes on.
	internal static void chama(MonoBehaviour script, string nome, object valor) {
		(Type, string) chave = (script.GetType(), nome);
		MethodInfo metodo;
		if (!metodos.TryGetValue(chave, out metodo))
			metodos[chave] = metodo = chave.Item1.GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (metodo == null) return;
		try {
			metodo.Invoke(script, metodo.GetParameters().Length == 0 ? null : new[] { valor });
		} catch (TargetInvocationException e) {
			Debug.Log(e.InnerException);
		}
	}
}

}
