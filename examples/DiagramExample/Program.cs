using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Routing;
using DevExpress.Utils.Svg;

namespace DiagramExample {
	/// <summary>The caller's item, as a platform control would hand it in.</summary>
	class Item : IDiagramItem {
		public Item(double x, double y, IDiagramItem owner = null) { Position = new Point(x, y); Owner = owner; }
		public IDiagramItem Owner { get; set; }
		public Point Position { get; set; }
		public Size Size { get; set; } = new Size(100, 100);
		public double Angle { get; set; }
		public DiagramItemController Controller => new DiagramItemController(this);
	}
	class Root : Item, IDiagramRoot { public Root() : base(0, 0) { } }
	/// <summary>The caller's control: the core's entry sets properties on its items.</summary>
	class Diagram : IDiagramControl {
		public Diagram(params IDiagramItem[] items) { Controller = new DiagramController(this); Items = items; }
		public DiagramController Controller { get; }
		public IEnumerable<IDiagramItem> Items { get; }
		public IEnumerable<IDiagramItem> SelectedItems { get; set; } = new IDiagramItem[0];
		public void BeginUpdate() { }
		public void EndUpdate() { }
	}
	class Finder : IItemFinder<IDiagramItem> {
		readonly IDiagramItem item;
		public Finder(IDiagramItem item) { this.item = item; }
		public IDiagramItem Find() => item;
	}
	class Straight : StraightRoutingStrategy {
		public IEnumerable<Point> Validate(ConnectorProxy proxy) => GetValidatedRoute(null, null, proxy);
	}

	static class Program {
		static string Points(IEnumerable<Point> points) => points == null ? "null" : "[" + string.Join(" ", points.Select(p => Math.Round(p.X, 6) + "," + Math.Round(p.Y, 6))) + "]";
		static string Outline(SvgElement element) {
			var path = element as SvgPath;
			if(path == null)
				return "{" + string.Join(" | ", ((SvgGroup)element).Elements.Select(Outline)) + "}";
			return string.Join(" ", path.Segments.Select(s => (s is SvgPathArcSegment a ? "arc(" + a.RadiusX + "," + a.RadiusY + ")" : "") + s.End));
		}
		static object Default(Type type, string property) => type.GetProperty(property).GetCustomAttribute<DefaultValueAttribute>().Value;

		static void Main() {
			Console.WriteLine("Standard containers, 200 x 100, content height 30:");
			foreach(var shape in StandardContainers.GetDefaultShapes())
				Console.WriteLine("  " + shape.Name + ": " + Outline(shape.GetShape(new Size(200, 100), new[] { 30.0 }).Element));
			Console.WriteLine("GetDefaultContainerShape(\"banner\"): " + (StandardContainers.GetDefaultContainerShape("banner")?.Name ?? "null"));
			try {
				StandardContainers.GetDefaultContainerShape("");
			} catch(ArgumentException e) {
				Console.WriteLine("GetDefaultContainerShape(\"\"): " + e.GetType().Name);
			}
			Console.WriteLine("Decorative shapes: " + string.Join(", ", new[] { DecorativeShapes.LightningBolt, DecorativeShapes.Moon, DecorativeShapes.Cloud }
				.Select(s => s.Id + " " + Outline(s.GetShape(new Size(40, 30)).Element))) + " (stencil " + DecorativeShapes.Stencil.Id + ")");

			var diagonal = new[] { new Point(0, 0), new Point(10, 10), new Point(20, 20), new Point(20, 30) };
			Console.WriteLine("RemoveMiddlePoints " + Points(diagonal) + ": " + Points(RoutingHelper.RemoveMiddlePoints(diagonal))
				+ ", with RoutingHelper.IsCorner: " + Points(RoutingHelper.RemoveMiddlePoints(diagonal, RoutingHelper.IsCorner)));
			var route = new[] { new Point(0, 100), new Point(0, 50), new Point(50, 50), new Point(50, 0), new Point(100, 0) };
			Console.WriteLine("MoveMiddlePoint " + Points(route) + ", point 2 to 40,40: " + Points(RoutingHelper.MoveMiddlePoint(route, 2, new Point(40, 40))));
			Console.WriteLine("IsOrthogonal 0,0 [10,0] 10,10: " + RoutingHelper.IsOrthogonal(new Point(0, 0), new[] { new Point(10, 0) }, new Point(10, 10)));

			var begin = new ConnectorPointProxy(new Item(0, 0), new Point(100, 50));
			var end = new ConnectorPointProxy(new Item(300, 0), new Point(300, 50));
			var straight = new Straight();
			foreach(var points in new[] { new[] { 150, 50, 150, 120, 150, 200, 250, 200, 250, 50 }, new[] { -50, 50, -50, 200, 250, 200, 250, 50 }, new int[0] }) {
				var proxy = new ConnectorProxy(begin, end, Enumerable.Range(0, points.Length / 2).Select(i => new Point(points[2 * i], points[2 * i + 1])));
				Console.WriteLine("Straight route of " + Points(proxy.Points) + ": " + Points(straight.Validate(proxy)));
			}

			var block = new BlockInfo(new Rect(0, 0, 10, 10));
			Console.WriteLine("BlockInfo 0,0,10,10: origin block " + block.GetOriginBlock() + ", with margin 5: block " + new BlockInfo(new Rect(0, 0, 10, 10), 5).Block);

			var root = new Root();
			var parent = new Item(100, 200, root);
			var item = new Item(10, 20, parent);
			var moving = new MovingItemCore(item, root, new Point(0, 0));
			Console.Write("Moving item: old position " + moving.OldDiagramPosition + ", highlight root " + moving.HighlightNewParent);
			item.Position = new Point(50, 20);
			Console.WriteLine(", after the item moved " + moving.OldDiagramPosition);

			item.Position = new Point(10, 20);
			var diagram = new Diagram(parent, item);
			diagram.Controller.SetPropertyValues(new IDiagramItem[] { item }, DiagramItemProperties.XProperty, new object[] { 50.0 }, x => new Finder(x), x => x);
			Console.Write("X of the item at (10,20) in a parent at (100,200) set to 50: diagram position " + item.DiagramPosition());
			diagram.Controller.Undo();
			Console.WriteLine(", after undo " + item.DiagramPosition());

			Console.WriteLine("Defaults: HeaderPadding " + ((ThicknessInfo)Default(typeof(IDiagramContainer), "HeaderPadding")).Left
				+ ", EndArrow " + ((ArrowDescription)Default(typeof(IDiagramConnector), "EndArrow")).Id
				+ ", ContentBackground " + ((BrushInfo)Default(typeof(IDiagramConnector), "ContentBackground")).Color.Name
				+ ", Type " + ((ConnectorType)Default(typeof(IDiagramConnector), "Type")).Id
				+ ", BeginArrowSize " + Default(typeof(IDiagramConnector), "BeginArrowSize")
				+ ", BeginPoint " + Default(typeof(IDiagramConnector), "BeginPoint"));
		}
	}
}
