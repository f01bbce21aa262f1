/*
 * Holds the items about to be deleted and lets handlers cancel; the attributes hide the type from
 * IntelliSense and designers.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraDiagram {
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public class DiagramDeletingItemsEventArgs : CancelEventArgs {
		public IList<DiagramItem> Items { get; private set; }
		public DiagramDeletingItemsEventArgs(IList<DiagramItem> items) {
			Items = items;
		}
	}
}
