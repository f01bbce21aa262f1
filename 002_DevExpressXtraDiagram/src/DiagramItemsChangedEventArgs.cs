/*
 * Reports one item's change in the diagram's item collection together with the ItemsChangedAction
 * kind.
 */
using System;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram {
	public class DiagramItemsChangedEventArgs : EventArgs, IDiagramItemsChangedEventArgs {
		public DiagramItem Item { get; private set; }
		public ItemsChangedAction Action { get; private set; }
		public DiagramItemsChangedEventArgs(DiagramItem item, ItemsChangedAction action) {
			Item = item;
			Action = action;
		}
		/// <summary>
		/// The core interface gets the item through ToCoreItem on every read, while Action passes
		/// through unchanged.
		/// </summary>
		IDiagramItem IDiagramItemsChangedEventArgs.Item { get { return Item.ToCoreItem(); } }
		ItemsChangedAction IDiagramItemsChangedEventArgs.Action { get { return Action; } }
	}
}
