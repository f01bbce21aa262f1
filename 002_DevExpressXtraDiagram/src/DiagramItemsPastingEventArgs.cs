/*
 * Gives paste handlers a read-only collection of the items to be added and lets them cancel the
 * paste.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using AddingItem = DevExpress.Diagram.Core.Native.AddingItemCore;

namespace DevExpress.XtraDiagram {
	public class DiagramItemsPastingEventArgs : CancelEventArgs {
		public ReadOnlyCollection<AddingItem> Items { get; private set; }
		public DiagramItemsPastingEventArgs(ReadOnlyCollection<AddingItem> items) {
			Items = items;
		}
	}
}
