/*
 * Collapse-button adorner that takes a new state and refreshes its appearance.
 */
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
	public interface ICollapseButtonAdorner {
		void UpdateState(CollapseButtonState state);
		void UpdateAppearance();
	}
}
