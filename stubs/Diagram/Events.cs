// Stand-in for the outside utility library, written from the callers in 002_DevExpressXtraDiagram/src
// (the event arguments of the diagram control).
using System;

namespace DevExpress.Utils {
	/// <summary>A point in the diagram's float units; the callers only pass it on.</summary>
	public struct PointFloat {
	}
	/// <summary>Event arguments a handler marks as handled.</summary>
	public class HandleEventArgs : EventArgs {
		public bool Handled { get; set; }
	}
	/// <summary>A value built by the function when first asked for, then kept.</summary>
	public sealed class LazyArg<T> {
		readonly Lazy<T> value;
		public LazyArg(Func<T> getValue) {
			value = new Lazy<T>(getValue);
		}
		public T Invoke() {
			return value.Value;
		}
	}
}
