// Stand-in for the UnityScript runtime libraries Boo.Lang and UnityScript.Lang (not the real
// ones): only the members that the converted scripts call.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Boxed values compare by value, as UnityScript's == does.
		/// </summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static int UnboxInt32(object o)
		{
			return System.Convert.ToInt32(o);
		}
	}
}

namespace UnityScript.Lang
{
	/// <summary>
	/// UnityScript's untyped growing array.
	/// </summary>
	public class Array
	{
		List<object> items = new List<object>();

		public int length { get { return items.Count; } }

		public object this[int index]
		{
			get { return items[index]; }
		}

		public void Add(object item)
		{
			items.Add(item);
		}
	}
}
