/*
 * Picks the cursor source during drag and drop: system, diagram or custom.
 */
namespace DevExpress.Diagram.Core {
    public enum DragDropCursor {
        System, Diagram, Custom
    }
}
