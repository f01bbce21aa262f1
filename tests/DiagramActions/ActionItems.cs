/*
 * Test doubles for property changes made through the diagram controller. TestDiagram routes Set
 * and Reset for one item to DiagramController.SetPropertyValues and ResetPropertyValues. It counts
 * the BeginUpdate calls they make, so tests can tell whether an update happened and whether it was
 * closed. TestContainer and TestConnector implement the container and connector interfaces with
 * plain properties. The exception is the container's ActualPadding setter, which records the
 * update state and clears the selection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Operations;
using Tests.Diagram;

namespace Tests.DiagramActions {
	/// <summary>The caller's control: counts updates, holds a selection.</summary>
	class TestDiagram : IDiagramControl {
		public TestDiagram(params IDiagramItem[] items) {
			Controller = new DiagramController(this);
			Items = items;
		}
		public DiagramController Controller { get; }
		public IEnumerable<IDiagramItem> Items { get; }
		public IEnumerable<IDiagramItem> SelectedItems { get; set; } = new IDiagramItem[0];
		/// <summary>
		/// UpdateLevel is the current nesting depth and returns to 0 once every BeginUpdate is
		/// matched. Updates only grows, counting every BeginUpdate ever made.
		/// </summary>
		public int UpdateLevel, Updates;
		public void BeginUpdate() { UpdateLevel++; Updates++; }
		public void EndUpdate() { UpdateLevel--; }
		/// <summary>The entry as a property grid calls it for one item, the item being its own component.</summary>
		public void Set<T>(IDiagramItem item, string name, object value, bool allowMerge = false) {
			Controller.SetPropertyValues(new[] { item }, Property<T>(name), new[] { value }, x => new Finder(x), x => x, allowMerge);
		}
		public void Reset<T>(IDiagramItem item, string name) {
			Controller.ResetPropertyValues(new[] { item }, Property<T>(name), x => new Finder(x), x => x);
		}
		/// <summary>
		/// X comes from DiagramItemProperties.XProperty. Any other name is looked up among T's
		/// properties through TypeDescriptor, which gives null for a name T lacks.
		/// </summary>
		public static PropertyDescriptor Property<T>(string name) {
			return name == "X" ? DiagramItemProperties.XProperty : TypeDescriptor.GetProperties(typeof(T))[name];
		}
	}
	/// <summary>
	/// Always finds the item it was built with.
	/// </summary>
	class Finder : IItemFinder<IDiagramItem> {
		readonly IDiagramItem item;
		public Finder(IDiagramItem item) { this.item = item; }
		public IDiagramItem Find() { return item; }
	}
	class TestContainer : TestItem, IDiagramContainer {
		public TestContainer(double x, double y, IDiagramItem owner) : base(x, y, 200, 200, owner) { }
		/// <summary>
		/// Must be assigned before ActualPadding is set, or the setter throws
		/// NullReferenceException.
		/// </summary>
		public TestDiagram Diagram;
		public bool SetInUpdateWithoutLiveLayout;
		ThicknessInfo actualPadding;
		/// <summary>Its layout drops the selection, as a control's may.</summary>
		public ThicknessInfo ActualPadding {
			get { return actualPadding; }
			// Records true only when set inside exactly one BeginUpdate while the controller has
			// live layout disabled. It then empties the selection, and the header padding test
			// expects that selection back afterwards.
			set { actualPadding = value; SetInUpdateWithoutLiveLayout = Diagram.UpdateLevel == 1 && Diagram.Controller.IsLiveLayoutDisabled; Diagram.SelectedItems = new IDiagramItem[0]; }
		}
		/// <summary>
		/// Fixed header size. In the tests, a header padding of 5 yields an actual top padding of
		/// 30, which is consistent with 20 + 5 + 5.
		/// </summary>
		public Size GetHeaderSize() { return new Size(40, 20); }
		public bool IsSnapScope { get; set; }
		public AdjustBoundaryBehavior AdjustBoundsBehavior { get; set; }
		public ContainerLayout Layout { get; set; }
		public ContainerShapeDescription Shape { get; set; }
		public string Header { get; set; }
		public bool ShowHeader { get; set; }
		public BrushInfo ContentBackground { get; set; }
		public ThicknessInfo HeaderPadding { get; set; }
		public ContainerDragMode DragMode { get; set; }
		public bool CanAddItems { get; set; }
		public bool ItemsCanAttachConnectorBeginPoint { get; set; }
		public bool ItemsCanAttachConnectorEndPoint { get; set; }
		public bool ItemsCanSelect { get; set; }
		public bool ItemsCanEdit { get; set; }
		/// <summary>
		/// ItemsCanMove and ItemsCanRotate start true, unlike the other item flags, so moves and
		/// rotations go through unless a test turns them off.
		/// </summary>
		public bool ItemsCanMove { get; set; } = true;
		public bool ItemsCanResize { get; set; }
		public bool ItemsCanRotate { get; set; } = true;
		public bool ItemsCanSnapToOtherItems { get; set; }
		public bool ItemsCanSnapToThisItem { get; set; }
		public bool ItemsCanChangeParent { get; set; }
		public bool ItemsCanCopyWithoutParent { get; set; }
		public bool ItemsCanDeleteWithoutParent { get; set; }
	}
	class TestConnector : TestItem, IDiagramConnector {
		/// <summary>
		/// Zero-sized at the origin. Type starts as RightAngle and Points as null.
		/// </summary>
		public TestConnector(IDiagramItem owner, Point begin, Point end) : base(0, 0, 0, 0, owner) {
			BeginPoint = begin;
			EndPoint = end;
		}
		public ConnectorType Type { get; set; } = ConnectorType.RightAngle;
		public Point BeginPoint { get; set; }
		public Point EndPoint { get; set; }
		public DiagramPointCollection Points { get; set; }
		public IDiagramItem BeginItem { get; set; }
		public IDiagramItem EndItem { get; set; }
		public ArrowDescription BeginArrow { get; set; }
		public ArrowDescription EndArrow { get; set; }
		public Size BeginArrowSize { get; set; }
		public Size EndArrowSize { get; set; }
		public int BeginItemPointIndex { get; set; }
		public int EndItemPointIndex { get; set; }
		public bool CanDragBeginPoint { get; set; }
		public bool CanDragEndPoint { get; set; }
		public bool CanChangeRoute { get; set; }
		public ConnectorPointRestrictions BeginPointRestrictions { get; set; }
		public ConnectorPointRestrictions EndPointRestrictions { get; set; }
		public string Content { get; set; }
		public BrushInfo ContentBackground { get; set; }
		/// <summary>
		/// InvalidateAppearance and UpdateRoute do nothing, so any route seen in a test was written
		/// into Points by the controller.
		/// </summary>
		public void InvalidateAppearance() { }
		public void UpdateRoute() { }
		public Size GetContentSize() { return new Size(); }
	}
}
