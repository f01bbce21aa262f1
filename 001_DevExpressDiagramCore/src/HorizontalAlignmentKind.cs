/*
 * Horizontal placement options: left, center, right or stretch.
 */
namespace DevExpress.Diagram.Core {
	public enum HorizontalAlignmentKind {
		Left,
		Center,
		Right,
		Stretch,
	}
}
