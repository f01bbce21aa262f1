/*
 * Passes a diagram-space point and its hit information to a cursor handler; Cursor starts with the
 * supplied value and handlers may assign another.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraDiagram {
	public class DiagramCustomCursorEventArgs : EventArgs {
		public PointFloat DiagramPoint { get; private set; }
		public DiagramHitInfo HitInfo { get; private set; }
		public Cursor Cursor { get; set; }
		public DiagramCustomCursorEventArgs(PointFloat diagramPoint, DiagramHitInfo hitInfo, Cursor cursor) {
			DiagramPoint = diagramPoint;
			HitInfo = hitInfo;
			Cursor = cursor;
		}
	}
}
