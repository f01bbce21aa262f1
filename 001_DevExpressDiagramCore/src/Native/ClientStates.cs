/*
 * Per-item state records for resize, move, add and rotate operations. Each pairs an item with old,
 * current and settable new values; some are stored at construction and others are read from the
 * item on every access. AddingItemCore stores nothing itself and reads and writes through a
 * MovingItemCore.
 */
namespace DevExpress.Diagram.Core.Native
{
    /// <summary>
    /// Old, current and new position and size are kept separately, and only the New pair can change
    /// after construction.
    /// </summary>
    public class ResizingItemCore
    {
        public readonly System.Windows.Point OldDiagramPosition;
        public readonly System.Windows.Size OldSize;

        public readonly System.Windows.Point CurrentDiagramPosition;
        public readonly System.Windows.Size CurrentSize;

        public System.Windows.Point NewDiagramPosition { get; set; }
        public System.Windows.Size NewSize { get; set; }

        public readonly IDiagramItem Item;
        public ResizingItemCore(IDiagramItem item, System.Windows.Point oldDiagramPosition, System.Windows.Size oldSize, System.Windows.Point currentDiagramPosition, System.Windows.Size currentSize, System.Windows.Point newDiagramPosition, System.Windows.Size newSize)
        {
            Item = item;

            OldDiagramPosition = oldDiagramPosition;
            OldSize = oldSize;

            CurrentDiagramPosition = currentDiagramPosition;
            CurrentSize = currentSize;

            NewDiagramPosition = newDiagramPosition;
            NewSize = newSize;
        }
    }
    /// <summary>
    /// Old position and size come from the SizeInfo's rectangle, and current and new come from the
    /// two rectangles, each split into location and size.
    /// </summary>
    sealed class ResizingItemCore<T> : ResizingItemCore
    {
        /// <summary>
        /// Hides the base Item field: code holding the generic type sees the SizeInfo, while code
        /// holding the base type sees the IDiagramItem.
        /// </summary>
        public readonly SizeInfo<T> Item;
        public ResizingItemCore(SizeInfo<T> item, System.Windows.Rect currentBounds, System.Windows.Rect newBounds)
            : base(item.Item, item.Rect.Rect.Location, item.Rect.Rect.Size, currentBounds.Location, currentBounds.Size, newBounds.Location, newBounds.Size)
        {
            Item = item;
        }
    }

    public sealed class MovingItemCore
    {
        public readonly IDiagramItem Item;
        /// <summary>
        /// Read from the item on each access rather than captured, so the value reflects the item's
        /// state at the time of reading.
        /// </summary>
        public IDiagramItem OldParent { get { return Item.ParentItem(); } }
        public System.Windows.Point OldDiagramPosition { get { return Item.DiagramPosition(); } }

        private IDiagramItem newParent;
        /// <summary>
        /// The setter rejects null just as the constructor does, so NewParent is never null.
        /// </summary>
        public IDiagramItem NewParent { get { return this.newParent; } set { DevExpress.Utils.Guard.ArgumentNotNull(value, "value"); this.newParent = value; } }

        public System.Windows.Point NewDiagramPosition { get; set; }

        /// <summary>
        /// Null until set; while null, the getter answers true for any new parent that is not an
        /// IDiagramRoot.
        /// </summary>
        bool? highlightNewParent;
        public bool HighlightNewParent { get { return (highlightNewParent == null) ? !(this.newParent is IDiagramRoot) : highlightNewParent.GetValueOrDefault(); } set { this.highlightNewParent = value; } }


        public MovingItemCore(IDiagramItem item, IDiagramItem newParent, System.Windows.Point newDiagramPosition)
        {
            DevExpress.Utils.Guard.ArgumentNotNull(newParent, "newParent");

            Item = item;
            this.newParent = newParent;

            NewDiagramPosition = newDiagramPosition;
        }
    }

    public sealed class AddingItemCore
    {
        readonly MovingItemCore movingItem;

        public IDiagramItem Item { get { return movingItem.Item; } }
        /// <summary>
        /// Writes go through MovingItemCore.NewParent, so null is rejected there.
        /// </summary>
        public IDiagramItem Parent { get { return movingItem.NewParent; } set { movingItem.NewParent = value; } }
        public System.Windows.Point DiagramPosition { get { return movingItem.NewDiagramPosition; } set { movingItem.NewDiagramPosition = value; } }

        public AddingItemCore(MovingItemCore item)
        {
            movingItem = item;
        }
    }

    public sealed class RotatingItemCore
    {
        public readonly IDiagramItem Item;
        public readonly double OldAngle;
        public readonly System.Windows.Point OldDiagramPosition;
        /// <summary>
        /// Current values are read live from the item, while the Old values are the ones passed in.
        /// </summary>
        public double CurrentAngle { get { return Item.Angle; } }
        public System.Windows.Point CurrentDiagramPosition { get { return Item.DiagramPosition(); } }
        public double NewAngle { get; set; }
        public System.Windows.Point NewDiagramPosition { get; set; }

        public RotatingItemCore(IDiagramItem item, double oldAngle, System.Windows.Point oldDiagramPosition, double newAngle, System.Windows.Point newDiagramPosition)
        {
            Item = item;
            OldAngle = oldAngle;
            OldDiagramPosition = oldDiagramPosition;
            NewAngle = newAngle;
            NewDiagramPosition = newDiagramPosition;
        }
    }
}
