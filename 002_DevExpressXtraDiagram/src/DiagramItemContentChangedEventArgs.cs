/*
 * Records a content change on one diagram item: the text before and after, and an ActionType for
 * the change, all fixed at construction.
 */
using System;
using DevExpress.Diagram.Core;

namespace DevExpress.XtraDiagram {
	public class DiagramItemContentChangedEventArgs : EventArgs {
		public DiagramItem Item { get; private set; }
		public string OldValue { get; private set; }
		public string NewValue { get; private set; }
		public ActionType ActionType { get; private set; }
		public DiagramItemContentChangedEventArgs(DiagramItem item, string oldValue, string newValue, ActionType actionType) {
			Item = item;
			OldValue = oldValue;
			NewValue = newValue;
			ActionType = actionType;
		}
	}
}
