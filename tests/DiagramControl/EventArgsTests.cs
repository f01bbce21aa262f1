/*
 * Tests for the Windows Forms diagram event arguments and the core interfaces they implement. The
 * core views must expose the same objects and state as the arguments: items, versions, the Cancel
 * flag and the list of items being added. Drag arguments build their data lazily from a factory
 * and keep any data object a handler assigns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using Xunit;
using CoreDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace Tests.DiagramControl {
	public class EventArgsTests {
		/// <summary>
		/// Adding exposes the item converted by ToCoreItem, which must return that same instance
		/// again. The parent and the other events' items are passed through unchanged.
		/// </summary>
		[Fact]
		public void CoreViewsGiveTheItemsAsCoreItems() {
			DiagramItem item = new DiagramItem(), parent = new DiagramItem();
			IDiagramAddingNewItemEventArgs adding = new DiagramAddingNewItemEventArgs(item, parent);
			Assert.Same(item.ToCoreItem(), adding.Item);
			Assert.Same(parent, adding.Parent);
			Assert.Same(item, ((IDiagramItemsChangedEventArgs)new DiagramItemsChangedEventArgs(item, default(ItemsChangedAction))).Item);
			Assert.Same(item, ((IDiagramShowingEditorEventArgs)new DiagramShowingEditorEventArgs(item)).Item);
			var version = new Version(17, 2);
			Assert.Same(version, ((IDiagramDocumentLoadedEventArgs)new DiagramDocumentLoadedEventArgs(version)).Version);
		}

		/// <summary>
		/// Cancel is one flag seen from both sides. ItemsMoveInfo is the list passed in, so
		/// removing through the view empties the arguments' list.
		/// </summary>
		[Fact]
		public void CoreViewsShareCancelAndTheAddedItemsList() {
			var showing = new DiagramShowingEditorEventArgs(new DiagramItem());
			IDiagramShowingEditorEventArgs showingView = showing;
			showingView.Cancel = true;
			Assert.True(showing.Cancel);
			showing.Cancel = false;
			Assert.False(showingView.Cancel);

			var root = new DiagramItem();
			var list = new List<AddingItemCore> { new AddingItemCore(new MovingItemCore(new DiagramItem(), root, new System.Windows.Point(5, 5))) };
			var before = new DiagramBeforeAddNewItemsEventArgs(list);
			IDiagramBeforeAddNewItemsEventArgs beforeView = before;
			beforeView.ItemsMoveInfo.RemoveAt(0);
			Assert.Empty(before.ItemsMoveInfo);
			beforeView.Cancel = true;
			Assert.True(before.Cancel);
		}

		/// <summary>
		/// The factory has not run after construction. The first read of Data runs it once, and
		/// later reads reuse the result. DataObject here is the Windows Forms one, which also
		/// implements the COM data object the factory returns.
		/// </summary>
		[Fact]
		public void DragDataIsBuiltOnFirstReadOnly() {
			int built = 0;
			var data = new DataObject("Text", "shape");
			var args = new DiagramCustomItemDragEventArgs(null, default(PointFloat), new DiagramItem[0],
				new LazyArg<CoreDataObject>(() => { built++; return data; }), DragDropEffects.None);
			Assert.Equal(0, built);
			Assert.Same(data, args.Data);
			Assert.Equal("shape", args.Data.GetData("Text"));
			Assert.Equal(1, built);
		}

		/// <summary>
		/// The handler sets an object that implements only the Windows Forms interface. Reading
		/// Data returns the same object each time, and its Text format and value are still there.
		/// </summary>
		[Fact]
		public void SetDragDataIsConvertedOnceAndKeepsItsFormats() {
			var args = new DiagramCustomItemDragEventArgs(null, default(PointFloat), new DiagramItem[0], null, DragDropEffects.Copy);
			args.Data = new PlainData();
			System.Windows.Forms.IDataObject read = args.Data;
			Assert.Same(read, args.Data);
			Assert.Contains("Text", read.GetFormats());
			Assert.Equal("from a handler", read.GetData("Text"));
		}

		/// <summary>A Windows Forms data object that is not a COM one, holding one text.</summary>
		sealed class PlainData : System.Windows.Forms.IDataObject {
			public object GetData(string format, bool autoConvert) { return format == "Text" ? "from a handler" : null; }
			public object GetData(string format) { return GetData(format, true); }
			public object GetData(Type format) { return null; }
			public bool GetDataPresent(string format, bool autoConvert) { return format == "Text"; }
			public bool GetDataPresent(string format) { return GetDataPresent(format, true); }
			public bool GetDataPresent(Type format) { return false; }
			public string[] GetFormats(bool autoConvert) { return new[] { "Text" }; }
			public string[] GetFormats() { return GetFormats(true); }
			/// <summary>
			/// Every SetData overload throws, so anything that writes into this object during the
			/// test fails it.
			/// </summary>
			public void SetData(string format, bool autoConvert, object data) { throw new NotSupportedException(); }
			public void SetData(string format, object data) { throw new NotSupportedException(); }
			public void SetData(Type format, object data) { throw new NotSupportedException(); }
			public void SetData(object data) { throw new NotSupportedException(); }
		}
	}
}
