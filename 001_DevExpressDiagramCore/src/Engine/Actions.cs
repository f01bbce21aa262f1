using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Diagram.Core.InteractiveLayout;
using DevExpress.Diagram.Core.Native;
// The custom actions' engine: signatures as the actions call them; the logic is the issue
// "Diagram core: custom actions".
namespace DevExpress.Diagram.Core.InteractiveLayout {
	public enum ItemsActionSource { PropertyChanging }
	public enum DiagramActionStage { Finished }
	/// <summary>What a move or a rotation gives, applied by SelectionActions.ExecuteDoMoveItems.</summary>
	public sealed class ItemsActionResult {
	}
}
namespace DevExpress.Diagram.Core.InteractiveLayout.Native {
	/// <summary>Moves that keep each item's insert target.</summary>
	public sealed class KeepInsertTargetResult {
		public ItemsActionResult Move() { throw new NotImplementedException(); }
	}
	public static class InsertTargetExtensions {
		/// <summary>Null when the moves are refused.</summary>
		public static KeepInsertTargetResult KeepInsertTarget(this IDiagramControl diagram, IList<Tuple<IDiagramItem, Point>> moves, ItemsActionSource source) { throw new NotImplementedException(); }
	}
}
namespace DevExpress.Diagram.Core.Native {
	/// <summary>The core's state for the control handed in by the caller.</summary>
	public sealed class DiagramController {
		public DiagramController(IDiagramControl diagram) {
			Connectors = new ConnectorsController(diagram);
		}
		public ConnectorsController Connectors { get; }
	}
	public sealed class ConnectorsController {
		readonly IDiagramControl diagram;
		public ConnectorsController(IDiagramControl diagram) {
			this.diagram = diagram;
		}
		public void UpdateRouteForItems(IEnumerable<IDiagramItem> items, ITransaction transaction, Func<IDiagramConnector, bool> filter) { throw new NotImplementedException(); }
	}
	static class SelectionActions {
		public static void Execute(IDiagramControl diagram, Action<ITransaction> action, TransactionContext context, TransactionWithContext rootTransaction, bool allowMerge) { throw new NotImplementedException(); }
		public static void ExecuteDoMoveItems(IDiagramControl diagram, ItemsActionResult result, TransactionWithContext rootControl = null) { throw new NotImplementedException(); }
	}
	static class PropertyActions {
		public static void SetMultipleItemsPropertyValues<TRoot, T>(ITransaction transaction, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) { throw new NotImplementedException(); }
		public static void ResetMultipleItemsPropertyValues<TRoot, T>(ITransaction transaction, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) { throw new NotImplementedException(); }
	}
	static class DiagramPropertyActions {
		public static void SetItemProperty(ITransaction transaction, IDiagramItem item, object value, PropertyDescriptor property) { throw new NotImplementedException(); }
	}
	static class DiagramItemProperties {
		public static PropertyDescriptor XProperty { get { throw new NotImplementedException(); } }
		public static PropertyDescriptor YProperty { get { throw new NotImplementedException(); } }
		public static PropertyDescriptor ConnectorPointsProperty { get { throw new NotImplementedException(); } }
	}
	static class ActualPaddingActions {
		public static void UpdateActualPadding(ITransaction transaction, IDiagramControl diagram, IEnumerable<IDiagramItem> items) { throw new NotImplementedException(); }
	}
	static class DiagramQueryActions {
		/// <summary>The items that may move (or rotate), or null when the action is refused.</summary>
		public static IEnumerable<IDiagramItem> CoerceMove(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ItemsActionSource source) { throw new NotImplementedException(); }
		public static IEnumerable<IDiagramItem> CoerceRotate(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ItemsActionSource source) { throw new NotImplementedException(); }
	}
	static class DiagramControlRotationActions {
		/// <summary>Null when the rotation is refused.</summary>
		public static ItemsActionResult Rotate(IDiagramControl diagram, DiagramActionStage stage, ItemsActionSource source, RotatingItemCore[] items) { throw new NotImplementedException(); }
	}
}
