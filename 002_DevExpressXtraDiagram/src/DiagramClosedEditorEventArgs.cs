/*
 * Describes the end of in-place editing on an item; Item, ValueChanged and OldValue are fixed at
 * construction, while handlers may assign NewValue.
 */
using System;

namespace DevExpress.XtraDiagram {
	public class DiagramClosedEditorEventArgs : EventArgs {
		public DiagramItem Item { get; private set; }
		public bool ValueChanged { get; private set; }
		public string OldValue { get; private set; }
		public string NewValue { get; set; }
		public DiagramClosedEditorEventArgs(DiagramItem item, bool valueChanged, string oldValue, string newValue) {
			Item = item;
			ValueChanged = valueChanged;
			OldValue = oldValue;
			NewValue = newValue;
		}
	}
}
