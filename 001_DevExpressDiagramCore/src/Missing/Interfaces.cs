using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
	/// <summary>
	/// An item of the platform control, handed in by the library's caller. Position is relative to
	/// Owner (null for the diagram root); Size and Angle give the outline the item's controller
	/// works on.
	/// </summary>
	public interface IDiagramItem {
		IDiagramItem Owner { get; }
		Point Position { get; set; }
		Size Size { get; }
		double Angle { get; set; }
		DiagramItemController Controller { get; }
	}
	/// <summary>The diagram's own root item: moving into it never highlights it.</summary>
	public interface IDiagramRoot : IDiagramItem {
	}
	public interface IDiagramShapeBase : IDiagramItem {
	}
	/// <summary>The platform control, handed in by the library's caller.</summary>
	public interface IDiagramControl {
		DiagramController Controller { get; }
	}
	public interface IDiagramItemStyle {
	}
	public interface IKeySelector {
	}
}
