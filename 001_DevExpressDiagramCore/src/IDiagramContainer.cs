/*
 * Contracts for container items. The base interface adds a snap scope, boundary adjustment and a
 * layout mode to an item. The full container is also a shape base and adds a shape, an optional
 * header, a content background, a drag mode and a set of flags that say what its child items may
 * do. Shape, Header, ShowHeader and HeaderPadding carry the action type that ties them to
 * ActualPadding.
 */
using System.ComponentModel;
using DevExpress.Diagram.Core.CustomActions;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Serializing;
namespace DevExpress.Diagram.Core {
	public interface IDiagramContainerBase : IDiagramItem {
		#region XtraSerializableProperty
		/// <summary>
		/// Containers are not snap scopes by default.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(false)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool IsSnapScope { get; set; }
		/// <summary>
		/// Boundaries auto-adjust by default, and the layout mode defaults to Container.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(AdjustBoundaryBehavior.AutoAdjust)]
		[DiagramCategory(DiagramCategory.Behavior)]
		AdjustBoundaryBehavior AdjustBoundsBehavior { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(ContainerLayout.Container)]
		[DiagramCategory(DiagramCategory.Behavior)]
		ContainerLayout Layout { get; set; }
		#endregion
	}
	public interface IDiagramContainer : IDiagramContainerBase, IDiagramShapeBase {
		#region XtraSerializableProperty
		/// <summary>
		/// Shape has no DefaultValue, unlike most serialized members here, so the attribute gives
		/// no default to compare it against.
		/// </summary>
		[XtraSerializableProperty]
		[DiagramCategory(DiagramCategory.Appearance)]
		[CustomAction(typeof(AffectsActualPaddingAction))]
		ContainerShapeDescription Shape { get; set; }
		/// <summary>
		/// Header text defaults to null, and ShowHeader defaults to false.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(null)]
		[DiagramCategory(DiagramCategory.Common)]
		[CustomAction(typeof(AffectsActualPaddingAction))]
		string Header { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(false)]
		[DiagramCategory(DiagramCategory.Common)]
		[CustomAction(typeof(AffectsActualPaddingAction))]
		bool ShowHeader { get; set; }
		/// <summary>
		/// Has neither a DefaultValue nor a category, unlike the properties around it.
		/// </summary>
		[XtraSerializableProperty]
		BrushInfo ContentBackground { get; set; }
		/// <summary>
		/// Header padding defaults to zero on all sides.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(typeof(ThicknessInfo), "0")]
		[DiagramCategory(DiagramCategory.Layout)]
		[CustomAction(typeof(AffectsActualPaddingAction))]
		ThicknessInfo HeaderPadding { get; set; }
		/// <summary>
		/// By default the container can be dragged by both its header and its bounds.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(ContainerDragMode.ByHeaderAndBounds)]
		[DiagramCategory(DiagramCategory.Behavior)]
		ContainerDragMode DragMode { get; set; }
		/// <summary>
		/// Every flag from CanAddItems through ItemsCanDeleteWithoutParent defaults to true, so the
		/// permissions start fully open and are turned off one at a time.
		/// </summary>
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool CanAddItems { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanAttachConnectorBeginPoint { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanAttachConnectorEndPoint { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanSelect { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanEdit { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanMove { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanResize { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanRotate { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanSnapToOtherItems { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanSnapToThisItem { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanChangeParent { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanCopyWithoutParent { get; set; }
		[XtraSerializableProperty]
		[DefaultValue(true)]
		[DiagramCategory(DiagramCategory.Behavior)]
		bool ItemsCanDeleteWithoutParent { get; set; }
		#endregion
		/// <summary>The content's padding, recomputed by the core after Shape, Header, ShowHeader or HeaderPadding change; GetHeaderSize is the header as drawn.</summary>
		ThicknessInfo ActualPadding { get; set; }
		/// <summary>
		/// Fully qualified as System.Windows.Size because this file does not import System.Windows.
		/// </summary>
		System.Windows.Size GetHeaderSize();
	}
}
