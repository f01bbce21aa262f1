/*
 * Returns a style for a diagram item, chosen by an identifier object.
 */
namespace DevExpress.Diagram.Core {
	public interface ICustomStyleProvider {
		IDiagramItemStyle GetStyle(IDiagramItem item, object id);
	}
}
