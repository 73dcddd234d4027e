// Stand-in for UnityScript's Boo runtime (Boo.Lang), which the converted scripts call for '==' on untyped values.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
	}
}
