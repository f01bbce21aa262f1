/*
 * Reports a finished relayout with the affected items as a read-only collection; LayoutKind is
 * nullable, so it may hold no layout kind.
 */
using System;
using System.Collections.ObjectModel;
using DevExpress.Diagram.Core;

namespace DevExpress.XtraDiagram {
	public class DiagramRelayoutItemsCompletedEventArgs : EventArgs {
		public ReadOnlyCollection<DiagramItem> AffectedItems { get; private set; }
		public DiagramLayoutKind? LayoutKind { get; private set; }
		public DiagramRelayoutItemsCompletedEventArgs(ReadOnlyCollection<DiagramItem> affectedItems, DiagramLayoutKind? layoutKind) {
			AffectedItems = affectedItems;
			LayoutKind = layoutKind;
		}
	}
}
