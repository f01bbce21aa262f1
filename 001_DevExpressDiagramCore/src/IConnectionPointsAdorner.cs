/*
 * Adorner that is updated from an array of connection points.
 */
namespace DevExpress.Diagram.Core {
	public interface IConnectionPointsAdorner {
		void Update(ConnectionPoint[] points);
	}
}
