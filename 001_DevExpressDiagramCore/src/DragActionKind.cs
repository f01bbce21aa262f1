/*
 * Lists three outcomes for a drag step: continue, drop or cancel.
 */
namespace DevExpress.Diagram.Core {
    public enum DragActionKind {
        Continue, Drop, Cancel,
    }
}
