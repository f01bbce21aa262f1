using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
// Types the files name only as types or by the members shown; further members come with their callers.
namespace DevExpress.Diagram.Core {
	public enum AdjustBoundaryBehavior { AutoAdjust }
	public enum ContainerLayout { Container }
	public enum ContainerDragMode { ByHeaderAndBounds }
	public enum ConnectorPointType { Begin, End }
	public enum ConnectorsZOrder { }
	public enum DiagramLayoutKind { }
	public enum DiagramShapeStyleId { Subtle3, Variant3 }
	public enum DiagramCategory { Common, Appearance, Layout, Behavior }
	/// <summary>Puts the property in the property grid's category of that name.</summary>
	public sealed class DiagramCategoryAttribute : CategoryAttribute {
		public DiagramCategoryAttribute(DiagramCategory category) : base(category.ToString()) { }
	}
	public sealed class DiagramPointCollection : Collection<Point> {
	}
	public sealed class ConnectionPoint {
	}
	public sealed class BrokenLineSegment {
	}
}
namespace DevExpress.Diagram.Core.Operations {
	public enum ConnectorPointRestrictions { None }
}
namespace DevExpress.Diagram.Core.Native {
	public enum CollapseButtonState { }
	public enum CancelEventResult { }
	public enum HandledEventResult { }
	public abstract class DataBindingControllerBase {
	}
	public sealed class ItemStylePair<T> {
	}
}
namespace DevExpress.Diagram.Core.Native.Generation {
	public enum Modifier { Private }
	/// <summary>Marks a Raise method's parameter with the access its event-args member gets.</summary>
	[System.AttributeUsage(System.AttributeTargets.Parameter)]
	public sealed class EventArgsMemberAttribute : System.Attribute {
		public EventArgsMemberAttribute(Modifier modifier) { }
	}
}
