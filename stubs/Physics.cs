// Stand-in for Unity's Vector3, Ray, RaycastHit, Physics and the main Camera: an orthographic
// camera at (0, 0, -10) looking along +z, 200 pixels per world unit, (0, 0) at the screen's centre.
namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up {
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a) {
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator / (Vector3 a, float d) {
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		public override string ToString () {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>
		/// Hits the nearest active object whose box holds the ray's x and y and whose z lies no more
		/// than distance beyond the ray's start.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			foreach(GameObject o in GameObject.scene){
				BoxCollider box = o.collider;
				if(!o.active || box == null){
					continue;
				}
				Vector3 p = o.transform.position;
				Vector3 s = o.transform.localScale;
				float depth = p.z - ray.origin.z;
				if(System.Math.Abs(ray.origin.x - p.x) <= box.size.x * s.x / 2 && System.Math.Abs(ray.origin.y - p.y) <= box.size.y * s.y / 2
					&& depth >= 0 && depth <= distance && (hitInfo.collider == null || p.z < hitInfo.collider.transform.position.z)){
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera {
		const float pixelsPerUnit = 200;
		const float cameraZ = -10;

		public static Camera main = new Camera();

		public Vector3 WorldToScreenPoint (Vector3 position) {
			return new Vector3(position.x * pixelsPerUnit + Screen.width / 2, position.y * pixelsPerUnit + Screen.height / 2, position.z - cameraZ);
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray(new Vector3((position.x - Screen.width / 2) / pixelsPerUnit, (position.y - Screen.height / 2) / pixelsPerUnit, cameraZ), new Vector3(0, 0, 1));
		}
	}
}
