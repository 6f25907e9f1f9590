// Stand-in for the UnityScript runtime (Boo.Lang and UnityScript.Lang) that scripts compiled from
// UnityScript call: only the members that src/ calls.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;

		/// <summary>The value itself where it already is of that type, else converted to it.</summary>
		public static object Coerce(object value, Type toType) => toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		private class ListEnumerator : IEnumerator
		{
			public IList list;

			public int index = -1;

			public object Current => list[index];

			public bool MoveNext() => ++index < list.Count;

			public void Reset() => index = -1;
		}

		public static IEnumerator GetEnumerator(object collection) => collection is IList list ? new ListEnumerator { list = list } : ((IEnumerable)collection).GetEnumerator();

		/// <summary>Writes a value-type element back into the list it came from; a class needs nothing.</summary>
		public static void Update(IEnumerator enumerator, object newValue)
		{
			if (newValue != null && newValue.GetType().IsValueType && enumerator is ListEnumerator e) e.list[e.index] = newValue;
		}
	}
}
