// Stand-in for Boo's runtime (Boo.Lang, not served by NuGet): only the equality operator that the
// UnityScript-converted scripts call.
using System;

namespace Boo.Lang.Runtime {

	public static class RuntimeServices {
		// Boo's dynamic ==: numbers compare by value; a missing (null or destroyed) object reads as
		// nothing, equal to null and to zero; anything else compares as .NET does.
		public static bool EqualityOperator (object lhs, object rhs) {
			lhs = Present(lhs);
			rhs = Present(rhs);
			if (lhs == null || rhs == null) return IsNothing(lhs) && IsNothing(rhs);
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		static object Present (object o) { return o is UnityEngine.Object && (UnityEngine.Object)o == null ? null : o; }
		static bool IsNothing (object o) { return o == null || IsNumber(o) && Convert.ToDouble(o) == 0; }
		static bool IsNumber (object o) { return o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal; }
	}
}
