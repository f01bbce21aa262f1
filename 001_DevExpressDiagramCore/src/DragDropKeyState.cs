/*
 * Bit flags for the mouse buttons and modifier keys held during a drag, one bit each, combined
 * with bitwise OR.
 */
using System;
namespace DevExpress.Diagram.Core {
    [Flags]
    public enum DragDropKeyState {
        None = 0,
        LeftMouseButton = 1,
        RightMouseButton = 2,
        ShiftKey = 4,
        ControlKey = 8,
        MiddleMouseButton = 16,
        AltKey = 32,
    }
}
