/*
 * Pairs an item being initialized with its ItemUsage; both are read-only after construction.
 */
using System;
using DevExpress.Diagram.Core;

namespace DevExpress.XtraDiagram {
	public class DiagramItemInitializingEventArgs : EventArgs {
		public DiagramItem Item { get; private set; }
		public ItemUsage ItemUsage { get; private set; }
		public DiagramItemInitializingEventArgs(DiagramItem item, ItemUsage itemUsage) {
			Item = item;
			ItemUsage = itemUsage;
		}
	}
}
