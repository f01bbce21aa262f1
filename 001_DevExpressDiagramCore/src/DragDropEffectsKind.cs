/*
 * Bit flags for drag-and-drop effects that combine with bitwise OR; Scroll sits on the sign bit.
 */
using System;
namespace DevExpress.Diagram.Core {
    [Flags]
    public enum DragDropEffectsKind {
        None = 0,
        /// <summary>
        /// The unchecked cast puts Scroll on bit 31, so as an int its value is negative.
        /// </summary>
        Scroll = unchecked((int)0x80000000),
        /// <summary>
        /// All is Copy | Move | Scroll (1 + 2 + bit 31) and leaves out Link; C# enums allow the
        /// later members to be referenced here.
        /// </summary>
        All = unchecked((int)(Copy | Move | Scroll)),
        Copy = 1,
        Move = 2,
        Link = 4
    }
}
