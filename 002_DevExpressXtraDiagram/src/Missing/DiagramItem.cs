using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram {
	/// <summary>
	/// An item of the control. It is itself the core's IDiagramItem for it: ToCoreItem gives the
	/// item, and the core's controller works on it.
	/// </summary>
	public class DiagramItem : IDiagramItem {
		public DiagramItem() {
			Controller = new DiagramItemController(this);
		}
		public DiagramItem Owner { get; set; }
		public Point Position { get; set; }
		public Size Size { get; set; }
		public double Angle { get; set; }
		public DiagramItemController Controller { get; private set; }
		IDiagramItem IDiagramItem.Owner { get { return Owner; } }
		public IDiagramItem ToCoreItem() {
			return this;
		}
	}
	/// <summary>What lies under a point of the control; the callers only pass it on.</summary>
	public class DiagramHitInfo {
	}
}
