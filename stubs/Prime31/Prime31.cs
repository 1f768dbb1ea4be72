// Stand-in of the Prime31 plug-ins' shared helpers: logging an object, and the error type.
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) => Debug.Log(obj is IEnumerable items && !(obj is string) ? string.Join(", ", items.Cast<object>()) : obj);
	}

	public class P31Error
	{
	}
}
