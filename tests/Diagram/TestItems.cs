/*
 * Minimal diagram item and root for the tests. Items are 100×100 by default, the root is 1000×1000
 * at the origin, and Controller creates a new controller on every read.
 */
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;

namespace Tests.Diagram {
	/// <summary>The caller's item, as the platform control would hand it in.</summary>
	class TestItem : IDiagramItem {
		public TestItem(double x, double y, double width = 100, double height = 100, IDiagramItem owner = null) {
			Position = new Point(x, y);
			Size = new Size(width, height);
			Owner = owner;
		}
		public IDiagramItem Owner { get; set; }
		public Point Position { get; set; }
		public Size Size { get; set; }
		public double Angle { get; set; }
		public DiagramItemController Controller => new DiagramItemController(this);
	}
	class TestRoot : TestItem, IDiagramRoot {
		public TestRoot() : base(0, 0, 1000, 1000) { }
	}
}
