using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Diagram.Core.CustomActions;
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
		/// <summary>Degrees; set through the core, the item turns in place (AnglePropertyAction).</summary>
		[DefaultValue(0d)]
		[CustomAction(typeof(AnglePropertyAction))]
		double Angle { get; set; }
		DiagramItemController Controller { get; }
	}
	/// <summary>The diagram's own root item: moving into it never highlights it.</summary>
	public interface IDiagramRoot : IDiagramItem {
	}
	public interface IDiagramShapeBase : IDiagramItem {
	}
	/// <summary>
	/// The platform control, handed in by the library's caller. The core changes items between
	/// BeginUpdate and EndUpdate, restores SelectedItems after a change, and finds connectors among
	/// Items (every item of the diagram, nested ones too).
	/// </summary>
	public interface IDiagramControl {
		DiagramController Controller { get; }
		IEnumerable<IDiagramItem> Items { get; }
		IEnumerable<IDiagramItem> SelectedItems { get; set; }
		void BeginUpdate();
		void EndUpdate();
	}
	public interface IDiagramItemStyle {
	}
	public interface IKeySelector {
	}
}
