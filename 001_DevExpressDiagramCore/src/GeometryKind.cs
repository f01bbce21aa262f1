/*
 * Flags for whether a geometry is closed, filled or both; ClosedFilled equals 3.
 */
using System;
namespace DevExpress.Diagram.Core {
	[Flags]
	public enum GeometryKind {
		None = 0,
		Closed = 1,
		Filled = 2,
		ClosedFilled = Closed | Filled,
	}
}
