/*
 * Carries the item being added and its intended parent, and lets handlers stop the addition
 * through the inherited Cancel flag.
 */
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram {
	public class DiagramAddingNewItemEventArgs : CancelEventArgs, IDiagramAddingNewItemEventArgs {
		public DiagramItem Item { get; private set; }
		public DiagramItem Parent { get; private set; }
		public DiagramAddingNewItemEventArgs(DiagramItem item, DiagramItem parent) {
			Item = item;
			Parent = parent;
		}
		/// <summary>
		/// The core-facing views convert the stored items through ToCoreItem on each read.
		/// </summary>
		DevExpress.Diagram.Core.IDiagramItem IDiagramAddingNewItemEventArgs.Item { get { return Item.ToCoreItem(); } }
		DevExpress.Diagram.Core.IDiagramItem IDiagramAddingNewItemEventArgs.Parent { get { return Parent.ToCoreItem(); } }
	}
}
