/*
 * Contracts that a data-binding behavior gives to the code that builds diagram items from data.
 * The base interface says where the data comes from: ItemsSource, walked through ItemsPath or
 * ItemsSelector, with items identified by KeyMember or KeySelector. It also offers factories for
 * diagrams, items, connectors and styles, and Raise methods that the controller calls around
 * generating, updating, laying out and adding items. The derived interface adds a separate
 * connectors source whose records name their ends through the from and to members, plus a layout
 * kind. GenerationKind tells which of three situations produced a generated batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Native.Generation;
namespace DevExpress.Diagram.Core {
	[SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
	public interface IDataBindingBehaviorBase {
		string KeyMember { get; }
		IKeySelector KeySelector { get; }
		string ItemsPath { get; }
		IChildrenSelector ItemsSelector { get; }
		IEnumerable ItemsSource { get; }
		bool ClearExistingItems { get; }
		ConnectorsZOrder ConnectorsZOrder { get; }
		IDiagramControl Diagram { get; }
		IDiagramControl TemplateDiagram { get; }
		IDiagramControl CreateDiagram();
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
		ItemStylePair<IDiagramItem> CreateItem(object dataItem);
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
		ItemStylePair<IDiagramConnector> CreateConnector(object dataItem, object fromDataItem, object toDataItem);
		IDiagramItemStyle GetSimpleItemStyle(object dataItem);
		IDiagramItemStyle CreateDataContextStyle(object dataItem);
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
		Action<IDiagramControl, IEnumerable<IDiagramItem>> GetApplyLayoutMethod();
		bool ReadyToPopulateItems(IDiagramControl diagram);
		bool CanRefresh { get; }
		void SetCanRefresh(bool canRefresh);
		bool EnableNotificationToSource { get; set; }
		/// <summary>
		/// The item is passed by ref, so the raised event can hand back a different item than the
		/// one generated.
		/// </summary>
		void RaiseGenerateItem(ref IDiagramItem item, object dataObject, [EventArgsMember(Modifier.Private)] DataBindingControllerBase controller);
		void RaiseUpdateItem(IDiagramItem item, object dataObject);
		/// <summary>
		/// The connector is by ref for the same reason as the item above, and the from and to data
		/// objects travel with it.
		/// </summary>
		void RaiseGenerateConnector(ref IDiagramConnector connector, object dataObject, object from, object to, [EventArgsMember(Modifier.Private)] DataBindingControllerBase controller);
		void RaiseUpdateConnector(IDiagramConnector connector, object dataObject, object from, object to);
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
		HandledEventResult RaiseCustomLayoutItems(IEnumerable<IDiagramItem> items, IEnumerable<IDiagramConnector> connectors, [EventArgsMember(Modifier.Private)] Action defaultLayoutAction);
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
		void RaiseItemsGenerated(IEnumerable<IDiagramItem> generatedItems, IEnumerable<IDiagramConnector> generatedConnectors, GenerationKind generationKind);
		/// <summary>
		/// dataItem is by ref, so the adding hook may swap the data object; the returned
		/// CancelEventResult carries whether the add goes ahead.
		/// </summary>
		CancelEventResult RaiseDiagramItemAdding(IDiagramItem item, ref object dataItem);
		void RaiseDiagramItemAdded(IDiagramItem item, ref object dataItem);
	}
	[SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
	public interface IDataBindingBehavior : IDataBindingBehaviorBase {
		IEnumerable ConnectorsSource { get; }
		string ConnectorKeyMember { get; }
		string ConnectorFromMember { get; }
		string ConnectorToMember { get; }
		DiagramLayoutKind LayoutKind { get; }
		CancelEventResult RaiseDiagramConnectorAdding(IDiagramConnector connector, ref object dataItem);
		void RaiseDiagramConnectorAdded(IDiagramConnector connector, ref object dataItem);
	}
	/// <summary>
	/// Why a batch was generated: initial population, expanding one item, or a change in the
	/// source.
	/// </summary>
	public enum GenerationKind {
		PopulateItems,
		ExpandItem,
		SourceUpdated,
	}
}
