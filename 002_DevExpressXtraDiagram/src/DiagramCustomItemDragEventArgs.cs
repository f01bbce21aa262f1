/*
 * Describes a custom drag of diagram items that handlers can mark as handled, holding the source
 * item, the point on it, the dragged items, a settable drag result and the drag data.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Extensions;
using PlatformDataObject = System.Windows.Forms.IDataObject;
using CoreDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace DevExpress.XtraDiagram {
	public class DiagramCustomItemDragEventArgs : HandleEventArgs {
		/// <summary>
		/// Each read of Data calls Invoke on this and converts the result to a Windows Forms data
		/// object.
		/// </summary>
		internal LazyArg<CoreDataObject> dataLazy;
		public DiagramItem SourceItem { get; private set; }
		public PointFloat SourceItemPoint { get; private set; }
		public IList<DiagramItem> Items { get; private set; }
		/// <summary>
		/// A set converts the value to a core data object once and replaces dataLazy with one that
		/// returns that fixed object.
		/// </summary>
		public PlatformDataObject Data { get { return dataLazy.Invoke().ToPlatformDataObject(); } set { CoreDataObject coreValue = value.ToCoreDataObject(); dataLazy = new LazyArg<CoreDataObject>(() => coreValue); } }
		public DragDropEffects Result { get; set; }
		public DiagramCustomItemDragEventArgs(
			DiagramItem sourceItem, PointFloat sourceItemPoint, IList<DiagramItem> items,
			LazyArg<CoreDataObject> data, DragDropEffects result
		) {
			SourceItem = sourceItem;
			SourceItemPoint = sourceItemPoint;
			Items = items;
			dataLazy = data;
			Result = result;
		}
	}
}
