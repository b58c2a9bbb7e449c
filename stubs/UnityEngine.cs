// A plain stand-in for the Unity engine, with only the members that the scripts and the example use.
// Nothing simulates: example/Program.cs plays the engine's part.
namespace UnityEngine
{
	public class Object
	{
		float end = float.MaxValue;
		public static implicit operator bool(Object o) => o is not null && Time.time < o.end;
		public static void Destroy(Object o, float t) => o.end = Time.time + t;
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = [];
		public string name, tag;
		public int layer;
		public Transform transform;
		List<Component> parts = [];

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => all.Find(o => o && o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			parts.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position, localScale = new(1, 1, 1);
		/// <summary>
		/// These are fixed directions whatever the rotation, unlike Unity, where right and forward
		/// turn with the transform.
		/// </summary>
		public Vector3 right => new(1, 0, 0);
		public Vector3 forward => new(0, 0, 1);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public void AddForce(Vector2 f) => velocity = new(velocity.x + f.x * Time.fixedDeltaTime, velocity.y + f.y * Time.fixedDeltaTime);
	}

	public class AudioSource : Component
	{
		public int plays;
		public void Play() => plays++;
	}

	public class Animator : Component
	{
		public OrderedDictionary<string, object> values = [];
		public void SetBool(string name, bool value) => values[name] = value;
		public void SetFloat(string name, float value) => values[name] = value;
	}

	public class Renderer : Component
	{
		public Material material = new();
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public struct Color(float r, float g, float b)
	{
		public float r = r, g = g, b = b;
		public static Color red => new(1, 0, 0);
		public static Color white => new(1, 1, 1);
	}

	public struct Vector2(float x, float y)
	{
		public float x = x, y = y;
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
	}

	public struct Vector3(float x, float y, float z)
	{
		public float x = x, y = y, z = z;
		public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	}

	// Turns about the z axis alone, the one that a 2D scene turns about.
	public struct Quaternion(float angle)
	{
		public float angle = angle;
		/// <summary>
		/// The axis is ignored here, unlike Unity, which turns about the axis given.
		/// </summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis) => new(angle);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float cos = MathF.Cos(q.angle * MathF.PI / 180), sin = MathF.Sin(q.angle * MathF.PI / 180);
			return new(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}
	}

	public struct LayerMask
	{
		public int value;
	}

	public class Collision2D
	{
		public Transform transform;
	}

	public static class Physics2D
	{
		// Objects count as points: one overlaps where its position lies within the radius.
		public static GameObject OverlapCircle(Vector2 point, float radius, LayerMask mask) => GameObject.all.Find(o =>
			o && (mask.value >> o.layer & 1) == 1 && float.Hypot(o.transform.position.x - point.x, o.transform.position.y - point.y) <= radius);
	}

	public static class Mathf
	{
		public static float Abs(float f) => MathF.Abs(f);
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// This only records the index, while Unity loads the scene.
		/// </summary>
		public static void LoadLevel(int index) => loadedLevel = index;
	}

	public static class Time
	{
		public static float time, fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		public static Dictionary<string, float> values = [];
		public static float GetAxis(string name) => values.GetValueOrDefault(name);
		/// <summary>
		/// This gives true in every frame the value is nonzero, unlike Unity, which gives true only
		/// in the frame the button goes down.
		/// </summary>
		public static bool GetButtonDown(string name) => GetAxis(name) != 0;
	}
}
