using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace DevExpress.Diagram.Core.Routing {
	/// <summary>
	/// Routes a connector: its own points when GetValidatedRoute accepts them (non-null), else the
	/// points GetRoutePoints computes.
	/// </summary>
	public abstract class DiagramRoutingStrategy {
		public IEnumerable<Point> GetRoute(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy) {
			return GetValidatedRoute(diagram, items, proxy) ?? GetRoutePoints(diagram, items, proxy);
		}
		protected abstract IEnumerable<Point> GetRoutePoints(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy);
		protected abstract IEnumerable<Point> GetValidatedRoute(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy connectorProxy);
	}
	/// <summary>One end of a connector being routed: the item it is attached to (or null) and where it is.</summary>
	public sealed class ConnectorPointProxy {
		public ConnectorPointProxy(IDiagramItem item, Point point) {
			Item = item;
			Point = point;
		}
		public IDiagramItem Item { get; }
		public Point Point { get; }
	}
	/// <summary>A connector as the routing sees it: its ends and its middle points.</summary>
	public sealed class ConnectorProxy {
		public ConnectorProxy(ConnectorPointProxy begin, ConnectorPointProxy end, IEnumerable<Point> points) {
			Begin = begin;
			End = end;
			Points = points.ToArray();
		}
		public ConnectorPointProxy Begin { get; }
		public ConnectorPointProxy End { get; }
		public IEnumerable<Point> Points { get; }
		public Point ActualPoint(ConnectorPointType type) {
			return type == ConnectorPointType.Begin ? Begin.Point : End.Point;
		}
	}
}
