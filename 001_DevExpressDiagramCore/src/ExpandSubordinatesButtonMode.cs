/*
 * Four display modes for the button that expands subordinate items.
 */
using System.Windows;
namespace DevExpress.Diagram.Core {
	public enum ExpandSubordinatesButtonMode {
		Default,
		None,
		LookupChildrenInSource,
		AlwaysVisible,
	}
}
