using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Diagram.Core.Routing {
    /// <summary>
    /// Right-angle connectors keep their points while begin, points and end make an orthogonal path;
    /// else the route turns twice, halfway across: (0,0) to (100,50) goes by (50,0) and (50,50).
    /// Ends in line need no bend.
    /// </summary>
    public class RightAngleRoutingStrategy : DiagramRoutingStrategy {
        protected override IEnumerable<Point> GetRoutePoints(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy) {
            Point begin = proxy.ActualPoint(ConnectorPointType.Begin), end = proxy.ActualPoint(ConnectorPointType.End);
            if(MathHelper.AreEqual(begin.X, end.X) || MathHelper.AreEqual(begin.Y, end.Y))
                return Enumerable.Empty<Point>();
            double x = (begin.X + end.X) / 2;
            return new[] { new Point(x, begin.Y), new Point(x, end.Y) };
        }
        protected override IEnumerable<Point> GetValidatedRoute(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy connectorProxy) {
            bool keep = connectorProxy.Points.Any() && RoutingHelper.IsOrthogonal(connectorProxy.ActualPoint(ConnectorPointType.Begin), connectorProxy.Points, connectorProxy.ActualPoint(ConnectorPointType.End));
            return keep ? connectorProxy.Points : null;
        }
    }
}
