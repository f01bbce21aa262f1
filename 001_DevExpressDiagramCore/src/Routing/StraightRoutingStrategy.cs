/*
 * A routing strategy that adds no points of its own and only validates a connector's existing
 * interior points against the items at its ends.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Diagram.Core.Routing {
    public class StraightRoutingStrategy : DiagramRoutingStrategy {
        protected override IEnumerable<Point> GetRoutePoints(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy) {
            return Enumerable.Empty<Point>();
        }
        protected override IEnumerable<Point> GetValidatedRoute(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy connectorProxy) {
            IDiagramItem connectStart = connectorProxy.Begin.Item;
            IDiagramItem connectEnd = connectorProxy.End.Item;
            // Null is returned when there are no interior points, or when the first or last
            // segment crosses its end item; otherwise the points come back without non-corner
            // points, judged together with the actual begin and end.
            if(!connectorProxy.Points.Any())
                return null;
            Point start = connectorProxy.ActualPoint(ConnectorPointType.Begin);
            if(connectStart != null && RoutingHelper.HasItemIntersections(connectStart, start, connectorProxy.Points.First()))
                return null;
            Point end = connectorProxy.ActualPoint(ConnectorPointType.End);
            if(connectEnd != null && RoutingHelper.HasItemIntersections(connectEnd, end, connectorProxy.Points.Last()))
                return null;
            return RoutingHelper.RemoveMiddlePoints(connectorProxy.Points, start, end);
        }
    }
}
