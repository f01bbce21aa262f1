/*
 * Reports a change of the diagram canvas rectangle, with the bounds before and after as read-only
 * floating-point rectangles.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraDiagram {
	public class DiagramCanvasBoundsChangedEventArgs : EventArgs {
		public RectangleF OldBounds { get; private set; }
		public RectangleF NewBounds { get; private set; }
		public DiagramCanvasBoundsChangedEventArgs(RectangleF oldBounds, RectangleF newBounds) {
			OldBounds = oldBounds;
			NewBounds = newBounds;
		}
	}
}
