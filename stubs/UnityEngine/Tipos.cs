// Stand-in for the Unity engine (not Unity itself): the values, time and coroutines that the
// scripts in src/ call.
using System.Collections;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion {
		public float x, y, z, w;
	}

	public struct Color {
		public float r, g, b, a;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) => a + (b - a) * (t < 0 ? 0 : t > 1 ? 1 : t);
	}

	public static class Time {
		public static float deltaTime => 1f / 60;
	}

	/// <summary>
	/// A fixed screen size: there is no window here.
	/// </summary>
	public static class Screen {
		public static int width => 800;
		public static int height => 600;
	}

	public enum KeyCode { B = 98 }

	public sealed class WaitForSeconds {
		internal readonly double hasta;

		public WaitForSeconds(float seconds) => hasta = Motor.tiempo + seconds;
	}

	/// <summary>
	/// Runs to its first yield at once, then one step a frame whenever what it yielded is over:
	/// null waits a frame, WaitForSeconds that much game time, a Coroutine until it ends.
	/// </summary>
	public sealed class Coroutine {
		readonly IEnumerator rutina;
		int cuadro = Motor.cuadro;
		internal bool terminada;

		internal Coroutine(IEnumerator rutina) {
			this.rutina = rutina;
			if (rutina.MoveNext())
				Motor.corrutinas.Add(this);
			else
				terminada = true;
		}

		internal void Paso() {
			var lista = rutina.Current switch {
				WaitForSeconds espera => Motor.tiempo >= espera.hasta,
				Coroutine otra => otra.terminada,
				_ => true
			};
			if (cuadro == Motor.cuadro || !lista)
				return;
			cuadro = Motor.cuadro;
			if (!rutina.MoveNext()) {
				terminada = true;
				Motor.corrutinas.Remove(this);
			}
		}
	}
}
