/*
 * Tests for what the diagram controller does around a single property change. They cover moving or
 * rotating an item, refusing when the container forbids it, rerouting attached connectors,
 * recomputing container padding, and undoing. Each test builds items under a TestRoot, wraps them
 * in a TestDiagram and sets or resets one property through it.
 */
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using Tests.Diagram;
using Xunit;

namespace Tests.DiagramActions {
	public class CustomActionsTests {
		/// <summary>
		/// The middle points expected for a right-angle connector from (0,0) to (100,50): across to
		/// x = 50, down to y = 50, then on to the end.
		/// </summary>
		static readonly Point[] RightAngleRoute = { new Point(50, 0), new Point(50, 50) };
		readonly TestRoot root = new TestRoot();

		/// <summary>
		/// X is relative to the owner, so X = 50 under the parent at (100,200) puts the item at
		/// (150,220) in diagram space. The connector that begins at the item is rerouted, and every
		/// BeginUpdate is matched.
		/// </summary>
		[Fact]
		public void SettingXMovesTheItemAndReroutesItsConnector() {
			var parent = new TestItem(100, 200, owner: root);
			var item = new TestItem(10, 20, owner: parent);
			var connector = new TestConnector(root, new Point(0, 0), new Point(100, 50)) { BeginItem = item };
			var diagram = new TestDiagram(parent, item, connector);
			diagram.Set<IDiagramItem>(item, "X", 50.0);
			Assert.Equal(new Point(150, 220), item.DiagramPosition());
			Assert.Equal(RightAngleRoute, connector.Points);
			Assert.Equal(0, diagram.UpdateLevel);
		}
		/// <summary>
		/// With ItemsCanMove false, the position stays (10,20) and BeginUpdate is never called.
		/// </summary>
		[Fact]
		public void RefusedMoveChangesNothing() {
			var container = new TestContainer(100, 200, root) { ItemsCanMove = false };
			var item = new TestItem(10, 20, owner: container);
			var diagram = new TestDiagram(container, item);
			diagram.Set<IDiagramItem>(item, "X", 50.0);
			Assert.Equal(new Point(10, 20), item.Position);
			Assert.Equal(0, diagram.Updates);
		}
		/// <summary>
		/// Resetting X returns it to 0 while Y stays 20. The connector ending at the item gets the
		/// right-angle route.
		/// </summary>
		[Fact]
		public void ResettingXResetsItAndReroutesConnectors() {
			var item = new TestItem(30, 20, owner: root);
			var connector = new TestConnector(root, new Point(0, 0), new Point(100, 50)) { EndItem = item };
			new TestDiagram(item, connector).Reset<IDiagramItem>(item, "X");
			Assert.Equal(new Point(0, 20), item.Position);
			Assert.Equal(RightAngleRoute, connector.Points);
		}
		/// <summary>
		/// The rotation leaves Position at (10,20).
		/// </summary>
		[Fact]
		public void SettingAngleRotatesInPlace() {
			var item = new TestItem(10, 20, 100, 50, root);
			new TestDiagram(item).Set<IDiagramItem>(item, "Angle", 90.0);
			Assert.Equal(90, item.Angle);
			Assert.Equal(new Point(10, 20), item.Position);
		}
		[Fact]
		public void RefusedRotationChangesNothing() {
			var container = new TestContainer(0, 0, root) { ItemsCanRotate = false };
			var item = new TestItem(10, 20, owner: container);
			new TestDiagram(container, item).Set<IDiagramItem>(item, "Angle", 90.0);
			Assert.Equal(0, item.Angle);
		}
		/// <summary>
		/// A top padding of 30 is consistent with the 20 header height plus the new padding of 5
		/// above and below. The padding is set inside a single update with live layout disabled,
		/// and live layout is enabled again afterwards. The selection that the ActualPadding setter
		/// cleared is restored.
		/// </summary>
		[Fact]
		public void HeaderPaddingChangeRecomputesActualPaddingWithLiveLayoutOff() {
			var container = new TestContainer(0, 0, root) { ShowHeader = true };
			var diagram = new TestDiagram(container) { SelectedItems = new[] { container } };
			container.Diagram = diagram;
			diagram.Set<IDiagramContainer>(container, "HeaderPadding", new ThicknessInfo(5));
			Assert.Equal(new ThicknessInfo(0, 30, 0, 0), container.ActualPadding);
			Assert.True(container.SetInUpdateWithoutLiveLayout);
			Assert.False(diagram.Controller.IsLiveLayoutDisabled);
			Assert.Equal(new[] { container }, diagram.SelectedItems);
		}
		/// <summary>
		/// Switching to Straight sets Points to null. Undo brings back both the type and the very
		/// same collection instance.
		/// </summary>
		[Fact]
		public void TypeChangeClearsMiddlePointsAndUndoBringsThemBack() {
			var connector = new TestConnector(root, new Point(0, 0), new Point(100, 50));
			var points = connector.Points = new DiagramPointCollection { new Point(50, 0), new Point(50, 50) };
			var diagram = new TestDiagram(connector);
			diagram.Set<IDiagramConnector>(connector, "Type", ConnectorType.Straight);
			Assert.Same(ConnectorType.Straight, connector.Type);
			Assert.Null(connector.Points);
			diagram.Controller.Undo();
			Assert.Same(ConnectorType.RightAngle, connector.Type);
			Assert.Same(points, connector.Points);
		}
		[Fact]
		public void EndPointChangeReroutesTheConnector() {
			var connector = new TestConnector(root, new Point(0, 0), new Point(100, 0));
			new TestDiagram(connector).Set<IDiagramConnector>(connector, "EndPoint", new Point(100, 50));
			Assert.Equal(RightAngleRoute, connector.Points);
		}
		/// <summary>
		/// The end point change, made with allowMerge, joins the X move in one undo step. Undo
		/// restores the position and the end point, and leaves Points as an empty collection rather
		/// than the null it started as. The rotation made before stays at 45.
		/// </summary>
		[Fact]
		public void OneUndoRevertsMergedChangesAndTheirFollowUps() {
			var item = new TestItem(10, 20, owner: root);
			var connector = new TestConnector(root, new Point(0, 0), new Point(100, 0)) { BeginItem = item };
			var diagram = new TestDiagram(item, connector);
			diagram.Set<IDiagramItem>(item, "Angle", 45.0);
			diagram.Set<IDiagramItem>(item, "X", 50.0);
			diagram.Set<IDiagramConnector>(connector, "EndPoint", new Point(100, 50), allowMerge: true);
			diagram.Controller.Undo();
			Assert.Equal(new Point(10, 20), item.Position);
			Assert.Equal(new Point(100, 0), connector.EndPoint);
			Assert.Empty(connector.Points);
			Assert.Equal(45, item.Angle);
		}
		/// <summary>
		/// Content has no action of its own: it is set without any BeginUpdate call, yet Undo still
		/// returns it to null.
		/// </summary>
		[Fact]
		public void PropertyWithoutActionIsSetPlainly() {
			var connector = new TestConnector(root, new Point(0, 0), new Point(100, 0));
			var diagram = new TestDiagram(connector);
			diagram.Set<IDiagramConnector>(connector, "Content", "text");
			Assert.Equal("text", connector.Content);
			Assert.Equal(0, diagram.Updates);
			diagram.Controller.Undo();
			Assert.Null(connector.Content);
		}
	}
}
