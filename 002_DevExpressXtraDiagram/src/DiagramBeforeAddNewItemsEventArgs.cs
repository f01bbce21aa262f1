/*
 * Wraps the list of pending item additions for a cancelable step before items are added, and
 * exposes the list and the Cancel flag to the core through explicit interface members.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Diagram.Core.InteractiveLayout;

namespace DevExpress.XtraDiagram {
	#region internal DiagramBeforeAddNewItemsEventArgs
	using DiagramBeforeAddNewItemsEvent = Diagram.Core.Native.IDiagramBeforeAddNewItemsEventArgs;
	using AddingItemInfo = Diagram.Core.Native.AddingItemCore;
	internal class DiagramBeforeAddNewItemsEventArgs : CancelEventArgs, DiagramBeforeAddNewItemsEvent {
		internal IList<AddingItemInfo> ItemsMoveInfo { get; private set; }
		public DiagramBeforeAddNewItemsEventArgs(IList<AddingItemInfo> itemsMoveInfo) {
			ItemsMoveInfo = itemsMoveInfo;
		}
		/// <summary>
		/// The core gets the very list instance held by the property, so changes made through
		/// either path show up in both.
		/// </summary>
		IList<AddingItemInfo> DiagramBeforeAddNewItemsEvent.ItemsMoveInfo { get { return ItemsMoveInfo; } }
		bool DiagramBeforeAddNewItemsEvent.Cancel { get { return Cancel; } set { Cancel = value; } }
	}
	#endregion internal DiagramBeforeAddNewItemsEventArgs
}
