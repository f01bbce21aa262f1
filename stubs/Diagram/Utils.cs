// Stand-in for the outside utility library, written from the callers in 001_DevExpressDiagramCore/src.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils {
	public static class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if(value == null)
				throw new ArgumentNullException(name);
		}
	}
	public static class HashCodeHelper {
		public static int CalculateGeneric<T1, T2>(T1 value1, T2 value2) {
			unchecked {
				return (value1 == null ? 0 : value1.GetHashCode()) * 397 ^ (value2 == null ? 0 : value2.GetHashCode());
			}
		}
	}
}
namespace DevExpress.Utils.Serializing {
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class XtraSerializablePropertyAttribute : Attribute {
	}
}
namespace DevExpress.Internal {
	public static class EnumerableExtensions {
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) {
			foreach(T item in source)
				action(item);
		}
		public static void ForEach<T>(this IEnumerable<T> source, Action<T, int> action) {
			int index = 0;
			foreach(T item in source)
				action(item, index++);
		}
		/// <summary>Runs the action unless the value is null.</summary>
		public static void Do<T>(this T value, Action<T> action) where T : class {
			if(value != null)
				action(value);
		}
	}
}
