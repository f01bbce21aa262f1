/*
 * Connector adorner that is refreshed in one call. The call passes the end points, the route
 * points and segments, which ends are connected, whether the route is curved, and the drag and
 * route-change permissions.
 */
using System.Windows;
namespace DevExpress.Diagram.Core {
	public interface IConnectorAdorner {
		void Update(System.Windows.Point beginPoint, System.Windows.Point endPoint, System.Windows.Point[] points, bool isBeginPointConnected, bool isEndPointConnected, bool isConnectorCurved, bool canDragBeginPoint, bool canDragEndPoint, bool canChangeRoute, BrokenLineSegment[] segments);
	}
}
