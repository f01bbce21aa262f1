using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core.CustomActions;
using DevExpress.Diagram.Core.InteractiveLayout;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Routing;
// The custom actions' engine, and the entry that runs them (DiagramController.SetPropertyValues).
namespace DevExpress.Diagram.Core.InteractiveLayout {
	public enum ItemsActionSource { PropertyChanging }
	public enum DiagramActionStage { Finished }
	/// <summary>What a move or a rotation gives, applied by SelectionActions.ExecuteDoMoveItems.</summary>
	public sealed class ItemsActionResult {
		internal ItemsActionResult(MovingItemCore[] moves, RotatingItemCore[] rotations) {
			Moves = moves;
			Rotations = rotations;
		}
		internal MovingItemCore[] Moves { get; }
		internal RotatingItemCore[] Rotations { get; }
	}
}
namespace DevExpress.Diagram.Core.InteractiveLayout.Native {
	/// <summary>Moves that keep each item's insert target: the item stays in its parent.</summary>
	public sealed class KeepInsertTargetResult {
		readonly MovingItemCore[] moves;
		internal KeepInsertTargetResult(MovingItemCore[] moves) {
			this.moves = moves;
		}
		public ItemsActionResult Move() {
			return new ItemsActionResult(moves, new RotatingItemCore[0]);
		}
	}
	public static class InsertTargetExtensions {
		/// <summary>Null when the moves are refused: an item without a parent (the diagram root) has no insert target to keep.</summary>
		public static KeepInsertTargetResult KeepInsertTarget(this IDiagramControl diagram, IList<Tuple<IDiagramItem, Point>> moves, ItemsActionSource source) {
			if(moves.Any(x => x.Item1.ParentItem() == null))
				return null;
			return new KeepInsertTargetResult(moves.Select(x => new MovingItemCore(x.Item1, x.Item1.ParentItem(), x.Item2)).ToArray());
		}
	}
}
namespace DevExpress.Diagram.Core.Native {
	/// <summary>The core's state for the control handed in by the caller: the undo steps and live layout.</summary>
	public sealed class DiagramController {
		readonly IDiagramControl diagram;
		readonly List<TransactionWithContext> undoSteps = new List<TransactionWithContext>();
		public DiagramController(IDiagramControl diagram) {
			this.diagram = diagram;
			Connectors = new ConnectorsController(diagram);
		}
		public ConnectorsController Connectors { get; }
		/// <summary>True while a change that turns live layout off runs: the control's layout must not react meanwhile.</summary>
		public bool IsLiveLayoutDisabled { get; internal set; }
		/// <summary>
		/// Sets the property of each root's component (getComponent) to the value of the same index,
		/// as one undo step, joined to the previous step when allowMerge. A property that carries a
		/// CustomActionAttribute runs that action instead. The attribute is read from the descriptor:
		/// pass the interface's (TypeDescriptor.GetProperties(typeof(IDiagramConnector))["Type"]),
		/// or DiagramItemProperties.XProperty / YProperty.
		/// </summary>
		public void SetPropertyValues<TRoot, T>(IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent, bool allowMerge = false) {
			var transaction = new TransactionWithContext();
			var action = GetCustomAction(property);
			if(action == null)
				PropertyActions.SetMultipleItemsPropertyValues(transaction, components, property, values, getFinder, getComponent);
			else
				action.SetPropertyValues(diagram, transaction, allowMerge, components, property, values, getFinder, getComponent);
			Record(transaction, allowMerge);
		}
		/// <summary>Resets the property to its default as SetPropertyValues sets it.</summary>
		public void ResetPropertyValues<TRoot, T>(IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent, bool allowMerge = false) {
			var transaction = new TransactionWithContext();
			var action = GetCustomAction(property);
			if(action == null)
				PropertyActions.ResetMultipleItemsPropertyValues(transaction, components, property, getFinder, getComponent);
			else
				action.ResetPropertyValues(diagram, transaction, allowMerge, components, property, getFinder, getComponent);
			Record(transaction, allowMerge);
		}
		/// <summary>Reverts the last undo step, if any.</summary>
		public void Undo() {
			if(undoSteps.Count == 0)
				return;
			var step = undoSteps[undoSteps.Count - 1];
			undoSteps.RemoveAt(undoSteps.Count - 1);
			step.Undo();
		}
		/// <summary>A transaction that changed nothing (a refused move) makes no step.</summary>
		internal void Record(TransactionWithContext transaction, bool allowMerge) {
			if(transaction.IsEmpty)
				return;
			if(allowMerge && undoSteps.Count > 0)
				undoSteps[undoSteps.Count - 1].Merge(transaction);
			else
				undoSteps.Add(transaction);
		}
		static ICustomAction GetCustomAction(PropertyDescriptor property) {
			var attribute = (CustomActionAttribute)property.Attributes[typeof(CustomActionAttribute)];
			return attribute == null ? null : (ICustomAction)Activator.CreateInstance(attribute.ActionType);
		}
	}
	/// <summary>
	/// Routes connectors: their middle points (Points) come from the routing strategy of their Type.
	/// The ends are the connector's own: the control keeps an attached end on its item.
	/// </summary>
	public sealed class ConnectorsController {
		static readonly DiagramRoutingStrategy straight = new StraightRoutingStrategy(), rightAngle = new RightAngleRoutingStrategy();
		readonly IDiagramControl diagram;
		public ConnectorsController(IDiagramControl diagram) {
			this.diagram = diagram;
		}
		/// <summary>
		/// Re-routes the diagram's connectors that are among the items or inside them, or attached to
		/// them or to items inside them, and pass filter (null: all).
		/// </summary>
		public void UpdateRouteForItems(IEnumerable<IDiagramItem> items, ITransaction transaction, Func<IDiagramConnector, bool> filter) {
			var set = new HashSet<IDiagramItem>(items);
			Func<IDiagramItem, bool> affected = null;
			affected = x => x != null && (set.Contains(x) || affected(x.ParentItem()));
			var connectors = diagram.Items.OfType<IDiagramConnector>()
				.Where(x => (affected(x) || affected(x.BeginItem) || affected(x.EndItem)) && (filter == null || filter(x))).ToList();
			foreach(var connector in connectors) {
				var proxy = new ConnectorProxy(new ConnectorPointProxy(connector.BeginItem, connector.BeginPoint),
					new ConnectorPointProxy(connector.EndItem, connector.EndPoint), connector.Points ?? Enumerable.Empty<Point>());
				var route = new DiagramPointCollection();
				foreach(var point in (connector.Type == ConnectorType.Straight ? straight : rightAngle).GetRoute(diagram, diagram.Items, proxy))
					route.Add(point);
				DiagramPropertyActions.SetItemProperty(transaction, connector, route, DiagramItemProperties.ConnectorPointsProperty);
			}
		}
	}
	static class SelectionActions {
		/// <summary>
		/// Runs the action in the root transaction (without one, in a new transaction recorded as an
		/// undo step) inside the context: between the control's BeginUpdate and EndUpdate, with the
		/// control's selection restored afterwards, with live layout off meanwhile.
		/// </summary>
		public static void Execute(IDiagramControl diagram, Action<ITransaction> action, TransactionContext context, TransactionWithContext rootTransaction, bool allowMerge) {
			var transaction = rootTransaction ?? new TransactionWithContext();
			var controller = diagram.Controller;
			bool update = context.HasFlag(TransactionContext.WithBeginEndUpdate), liveLayoutDisabled = controller.IsLiveLayoutDisabled;
			var selection = context.HasFlag(TransactionContext.WithSelectionRestore) ? diagram.SelectedItems.ToArray() : null;
			if(update)
				diagram.BeginUpdate();
			try {
				controller.IsLiveLayoutDisabled |= context.HasFlag(TransactionContext.WithDisabledLiveLayout);
				action(transaction);
			} finally {
				controller.IsLiveLayoutDisabled = liveLayoutDisabled;
				if(selection != null)
					diagram.SelectedItems = selection;
				if(update)
					diagram.EndUpdate();
			}
			if(rootTransaction == null)
				controller.Record(transaction, allowMerge);
		}
		/// <summary>Moves and turns the items as the result says and re-routes their connectors, as one change.</summary>
		public static void ExecuteDoMoveItems(IDiagramControl diagram, ItemsActionResult result, TransactionWithContext rootControl = null) {
			Execute(diagram, transaction => {
				foreach(var item in result.Rotations) {
					DiagramPropertyActions.SetItemProperty(transaction, item.Item, item.NewAngle, DiagramItemProperties.AngleProperty);
					DiagramPropertyActions.SetItemProperty(transaction, item.Item, ToLocal(item.Item.ParentItem(), item.NewDiagramPosition), DiagramItemProperties.PositionProperty);
				}
				foreach(var item in result.Moves)
					DiagramPropertyActions.SetItemProperty(transaction, item.Item, ToLocal(item.NewParent, item.NewDiagramPosition), DiagramItemProperties.PositionProperty);
				diagram.Controller.Connectors.UpdateRouteForItems(result.Moves.Select(x => x.Item).Concat(result.Rotations.Select(x => x.Item)), transaction, null);
			}, TransactionContext.WithBeginEndUpdate | TransactionContext.WithSelectionRestore, rootControl, false);
		}
		/// <summary>A diagram position as a Position in parent: (150,220) in a parent at (100,200) gives (50,20).</summary>
		static Point ToLocal(IDiagramItem parent, Point diagramPosition) {
			return parent == null ? diagramPosition : MathHelper.OffsetPoint(diagramPosition, MathHelper.InvertPoint(parent.DiagramPosition()));
		}
	}
	static class PropertyActions {
		/// <summary>Sets each root's component to the value of the same index; the undo finds the root again through its finder.</summary>
		public static void SetMultipleItemsPropertyValues<TRoot, T>(ITransaction transaction, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
			foreach(var pair in components.Zip(values, (root, value) => Tuple.Create(root, value)).ToList())
				Change(transaction, pair.Item1, property, getFinder, getComponent, component => property.SetValue(component, pair.Item2));
		}
		public static void ResetMultipleItemsPropertyValues<TRoot, T>(ITransaction transaction, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
			foreach(var root in components.ToList())
				Change(transaction, root, property, getFinder, getComponent, property.ResetValue);
		}
		static void Change<TRoot, T>(ITransaction transaction, TRoot root, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent, Action<object> change) {
			var finder = getFinder(root);
			var oldValue = property.GetValue(getComponent(root));
			transaction.Execute(() => change(getComponent(root)), () => property.SetValue(getComponent(finder.Find()), oldValue));
		}
	}
	static class DiagramPropertyActions {
		public static void SetItemProperty(ITransaction transaction, IDiagramItem item, object value, PropertyDescriptor property) {
			var oldValue = property.GetValue(item);
			transaction.Execute(() => property.SetValue(item, value), () => property.SetValue(item, oldValue));
		}
	}
	/// <summary>The descriptors the core sets items through; a caller sets X or Y through the entry with these.</summary>
	public static class DiagramItemProperties {
		/// <summary>X and Y of Position: setting one runs PositionPropertyAction (a move); reset sets 0.</summary>
		public static PropertyDescriptor XProperty { get; } = new CoordinateDescriptor("X", p => p.X, (p, x) => new Point(x, p.Y));
		public static PropertyDescriptor YProperty { get; } = new CoordinateDescriptor("Y", p => p.Y, (p, y) => new Point(p.X, y));
		/// <summary>The connector's middle points; null drops them.</summary>
		public static PropertyDescriptor ConnectorPointsProperty { get; } = TypeDescriptor.GetProperties(typeof(IDiagramConnector))["Points"];
		public static PropertyDescriptor PositionProperty { get; } = TypeDescriptor.GetProperties(typeof(IDiagramItem))["Position"];
		public static PropertyDescriptor AngleProperty { get; } = TypeDescriptor.GetProperties(typeof(IDiagramItem))["Angle"];
		public static PropertyDescriptor ActualPaddingProperty { get; } = TypeDescriptor.GetProperties(typeof(IDiagramContainer))["ActualPadding"];
		sealed class CoordinateDescriptor : PropertyDescriptor {
			readonly Func<Point, double> get;
			readonly Func<Point, double, Point> set;
			public CoordinateDescriptor(string name, Func<Point, double> get, Func<Point, double, Point> set)
				: base(name, new Attribute[] { new CustomActionAttribute(typeof(PositionPropertyAction)) }) {
				this.get = get;
				this.set = set;
			}
			public override Type ComponentType { get { return typeof(IDiagramItem); } }
			public override Type PropertyType { get { return typeof(double); } }
			public override bool IsReadOnly { get { return false; } }
			public override bool CanResetValue(object component) { return true; }
			public override bool ShouldSerializeValue(object component) { return false; }
			public override object GetValue(object component) {
				return get(((IDiagramItem)component).Position);
			}
			public override void SetValue(object component, object value) {
				var item = (IDiagramItem)component;
				item.Position = set(item.Position, (double)value);
			}
			public override void ResetValue(object component) {
				SetValue(component, 0d);
			}
		}
	}
	static class ActualPaddingActions {
		/// <summary>
		/// Recomputes the actual padding of the containers among the items: while ShowHeader, the
		/// header band on top (the header's size within HeaderPadding), else none. The standard
		/// container shapes add no padding of their own.
		/// </summary>
		public static void UpdateActualPadding(ITransaction transaction, IDiagramControl diagram, IEnumerable<IDiagramItem> items) {
			foreach(var container in items.OfType<IDiagramContainer>().ToList()) {
				var padding = container.HeaderPadding;
				var actualPadding = container.ShowHeader ? new ThicknessInfo(0, padding.Top + container.GetHeaderSize().Height + padding.Bottom, 0, 0) : new ThicknessInfo(0);
				DiagramPropertyActions.SetItemProperty(transaction, container, actualPadding, DiagramItemProperties.ActualPaddingProperty);
			}
		}
	}
	static class DiagramQueryActions {
		/// <summary>The items that may move (or rotate): those whose parent container allows it; null when none may.</summary>
		public static IEnumerable<IDiagramItem> CoerceMove(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ItemsActionSource source) {
			return Coerce(items, x => x.ItemsCanMove);
		}
		public static IEnumerable<IDiagramItem> CoerceRotate(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ItemsActionSource source) {
			return Coerce(items, x => x.ItemsCanRotate);
		}
		static IEnumerable<IDiagramItem> Coerce(IEnumerable<IDiagramItem> items, Func<IDiagramContainer, bool> allows) {
			var result = items.Where(x => !(x.ParentItem() is IDiagramContainer container) || allows(container)).ToArray();
			return result.Length == 0 ? null : result;
		}
	}
	static class DiagramControlRotationActions {
		/// <summary>The rotations as a result to apply (CoerceRotate is what refuses a rotation).</summary>
		public static ItemsActionResult Rotate(IDiagramControl diagram, DiagramActionStage stage, ItemsActionSource source, RotatingItemCore[] items) {
			return new ItemsActionResult(new MovingItemCore[0], items);
		}
	}
}
