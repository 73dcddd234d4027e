// Stand-in for Unity's math and Transform (UnityEngine): left-handed, y up, degrees; only what the game's
// scripts call. System.Numerics does the quaternion work; its rotation formulas are Unity's.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Angle(Vector3 from, Vector3 to)
		{
			float d = from.magnitude * to.magnitude;
			if (d < 1e-15f) return 0;
			return MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y + from.z * to.z) / d, -1f, 1f)) * Mathf.Rad2Deg;
		}

		/// <summary>A critically damped spring towards target that reaches it in about smoothTime.</summary>
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			// Unity's SmoothDamp also takes a maximum speed and keeps the result from passing the
			// target, and this one does neither.
			float dt = Time.deltaTime;
			float omega = 2f / Math.Max(0.0001f, smoothTime);
			float k = omega * dt;
			float decay = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
			Vector3 change = current - target;
			Vector3 temp = (currentVelocity + change * omega) * dt;
			currentVelocity = (currentVelocity - temp * omega) * decay;
			return target + (change + temp) * decay;
		}

		internal Num.Vector3 N => new Num.Vector3(x, y, z);
		internal static Vector3 From(Num.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		Quaternion(Num.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		Num.Quaternion N => new Num.Quaternion(x, y, z, w);

		public static Quaternion identity => new Quaternion(Num.Quaternion.Identity);

		/// <summary>Rotates z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));

		public static Quaternion AngleAxis(float angle, Vector3 axis) =>
			new Quaternion(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.N), angle * Mathf.Deg2Rad));

		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude < 1e-6f) return identity;
			Num.Vector3 f = Num.Vector3.Normalize(forward.N);
			Num.Vector3 r = Num.Vector3.Cross(Num.Vector3.UnitY, f);
			r = r.LengthSquared() < 1e-12f ? Num.Vector3.UnitX : Num.Vector3.Normalize(r);
			Num.Vector3 u = Num.Vector3.Cross(f, r);
			return new Quaternion(Num.Quaternion.Normalize(Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(
				r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1))));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion(Num.Quaternion.Slerp(a.N, b.N, Math.Clamp(t, 0f, 1f)));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(Num.Quaternion.Concatenate(b.N, a.N));
		public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(Num.Vector3.Transform(v.N, q.N));

		/// <summary>Angles in degrees, 0 to 360, that Euler turns back into this rotation.</summary>
		public Vector3 eulerAngles
		{
			get {
				Vector3 f = this * Vector3.forward, r = this * new Vector3(1, 0, 0), u = this * Vector3.up;
				float ax = MathF.Asin(Math.Clamp(-f.y, -1f, 1f)), ay, az;
				if (MathF.Abs(f.y) > 0.9999f) { ay = MathF.Atan2(-r.z, r.x); az = 0; }
				else { ay = MathF.Atan2(f.x, f.z); az = MathF.Atan2(r.y, u.y); }
				return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
			}
		}

		static float Degrees(float radians)
		{
			float d = MathF.Round(radians * Mathf.Rad2Deg, 4) % 360f;
			return d < 0 ? d + 360f : d + 0f; // + 0f turns -0 into 0
		}

		public override string ToString() => eulerAngles.ToString();
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f, Rad2Deg = 180f / MathF.PI;
		public static float MoveTowards(float current, float target, float maxDelta) =>
			MathF.Abs(target - current) <= maxDelta ? target : current + MathF.Sign(target - current) * maxDelta;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// With no parent transforms, local and world rotation are the same field here. In Unity
		/// they differ for a child object.
		/// </summary>
		public Quaternion localRotation { get => rotation; set => rotation = value; }
		public Vector3 localEulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}
		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformPoint(Vector3 point) => position + rotation * point;

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.magnitude > 1e-6f) rotation = Quaternion.LookRotation(direction);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
