/*
 * Adorner for a connector selection part, updated from a shape geometry.
 */
namespace DevExpress.Diagram.Core {
	public interface IConnectorSelectionPartAdorner {
		void Update(ShapeGeometry shape);
	}
}
