/*
 * Shows creation handlers the requested item type and usage; Item is the only settable property,
 * so a handler can supply another instance.
 */
using System;
using DevExpress.Diagram.Core;

namespace DevExpress.XtraDiagram {
	public class DiagramItemCreatingEventArgs : EventArgs {
		public Type ItemType { get; private set; }
		public ItemUsage ItemUsage { get; private set; }
		public DiagramItem Item { get; set; }
		public DiagramItemCreatingEventArgs(Type itemType, ItemUsage itemUsage, DiagramItem item) {
			ItemType = itemType;
			ItemUsage = itemUsage;
			Item = item;
		}
	}
}
