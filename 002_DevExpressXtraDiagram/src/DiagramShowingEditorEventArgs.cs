/*
 * Raised before an item's in-place editor opens, it lets handlers cancel the opening.
 */
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram {
	public class DiagramShowingEditorEventArgs : CancelEventArgs, IDiagramShowingEditorEventArgs {
		public DiagramItem Item { get; private set; }
		public DiagramShowingEditorEventArgs(DiagramItem item) {
			Item = item;
		}
		/// <summary>
		/// The explicit members send the core's item reads through ToCoreItem and its Cancel reads
		/// and writes to the inherited flag.
		/// </summary>
		DevExpress.Diagram.Core.IDiagramItem IDiagramShowingEditorEventArgs.Item { get { return Item.ToCoreItem(); } }
		bool IDiagramShowingEditorEventArgs.Cancel { get { return Cancel; } set { Cancel = value; } }
	}
}
