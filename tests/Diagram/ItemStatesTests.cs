/*
 * Unit tests for the state objects that describe an item being moved, added, resized or rotated,
 * and for the default values declared on the diagram container and connector interfaces. In the
 * moving and rotating cases the TestItem is changed after the state is built, which shows which
 * values are read from the item live and which are fixed when the state is built. The last test
 * reads each DefaultValueAttribute by reflection and checks that it comes back as a typed value.
 * It also checks the ThicknessInfo and ConnectorType converters directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using Xunit;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using Size = System.Windows.Size;

namespace Tests.Diagram {
	public class ItemStatesTests {
		/// <summary>
		/// The old diagram position is the sum along the owner chain. The parent at (100,200) plus
		/// the item at (10,20) gives (110,220). After the item moves to (50,50) under other at
		/// (300,0), it reads (350,50), so neither old value is captured at construction.
		/// </summary>
		[Fact]
		public void MovingItemReadsTheOldStateLiveAndGuardsTheNewParent() {
			var root = new TestRoot();
			var parent = new TestItem(100, 200, owner: root);
			var other = new TestItem(300, 0, owner: root);
			var item = new TestItem(10, 20, owner: parent);
			var moving = new MovingItemCore(item, other, new Point(350, 50));
			Assert.Same(parent, moving.OldParent);
			Assert.Equal(new Point(110, 220), moving.OldDiagramPosition);
			Assert.True(moving.HighlightNewParent);
			item.Owner = other;
			item.Position = new Point(50, 50);
			Assert.Same(other, moving.OldParent);
			Assert.Equal(new Point(350, 50), moving.OldDiagramPosition);

			// Parent and DiagramPosition set through the adding wrapper land on the wrapped moving
			// state. Once the new parent is set, HighlightNewParent reads false until it is set
			// again.
			var adding = new AddingItemCore(moving);
			adding.Parent = root;
			adding.DiagramPosition = new Point(1, 2);
			Assert.Same(root, moving.NewParent);
			Assert.Equal(new Point(1, 2), moving.NewDiagramPosition);
			Assert.False(moving.HighlightNewParent);
			moving.HighlightNewParent = true;
			Assert.True(moving.HighlightNewParent);
			// Assert.Throws matches the exact type, so both null new parents must raise
			// ArgumentNullException itself.
			Assert.Throws<ArgumentNullException>(() => adding.Parent = null);
			Assert.Throws<ArgumentNullException>(() => new MovingItemCore(item, null, new Point()));
		}

		/// <summary>
		/// OldSize comes from the SizeInfo's rectangle (100×100) and CurrentSize from the second
		/// rectangle (120×100). NewDiagramPosition is the third rectangle's top-left corner (0,5).
		/// For the rotation, the old angle stays the 30 passed in, while the current angle follows
		/// the item to 60.
		/// </summary>
		[Fact]
		public void ResizingAndRotatingItemStates() {
			var item = new TestItem(5, 5);
			var info = new SizeInfo<string>(item, new RotatedRect(new Rect(5, 5, 100, 100), 0), "tag");
			var resizing = new ResizingItemCore<string>(info, new Rect(5, 5, 120, 100), new Rect(0, 5, 130, 110));
			Assert.Same(info, resizing.Item);
			Assert.Same(item, ((ResizingItemCore)resizing).Item);
			Assert.Equal(new Size(100, 100), resizing.OldSize);
			Assert.Equal(new Size(120, 100), resizing.CurrentSize);
			Assert.Equal(new Point(0, 5), resizing.NewDiagramPosition);

			item.Angle = 30;
			var rotating = new RotatingItemCore(item, 30, item.DiagramPosition(), 90, new Point(0, 0));
			item.Angle = 60;
			Assert.Equal(new[] { 30.0, 60 }, new[] { rotating.OldAngle, rotating.CurrentAngle });
		}

		/// <summary>
		/// Throws NullReferenceException when the property or its DefaultValueAttribute is absent,
		/// so a missing default fails the test instead of comparing against null.
		/// </summary>
		static object Default(Type type, string property) => type.GetProperty(property).GetCustomAttribute<DefaultValueAttribute>().Value;

		[Fact]
		public void SerializedDefaultsResolveThroughTheirConverters() {
			Assert.Equal(new ThicknessInfo(0), Default(typeof(IDiagramContainer), "HeaderPadding"));
			// Same, not Equal: the default must be the shared Filled90 instance itself.
			Assert.Same(ArrowDescription.Filled90, Default(typeof(IDiagramConnector), "EndArrow"));
			// Colors are compared by ARGB because Color equality also compares the known-color
			// name, so Color.White would not equal the same value built from components.
			Assert.Equal(Color.White.ToArgb(), ((BrushInfo)Default(typeof(IDiagramConnector), "ContentBackground")).Color.ToArgb());
			Assert.Same(ConnectorType.RightAngle, Default(typeof(IDiagramConnector), "Type"));
			Assert.Equal(new Size(7, 7), Default(typeof(IDiagramConnector), "BeginArrowSize"));
			Assert.Equal(new Point(0, 0), Default(typeof(IDiagramConnector), "EndPoint"));
			Assert.Equal(new ThicknessInfo(1, 2, 3, 4), TypeDescriptor.GetConverter(typeof(ThicknessInfo)).ConvertFromInvariantString("1,2,3,4"));
			// An unknown connector type name raises FormatException instead of giving null or a
			// default.
			Assert.Throws<FormatException>(() => TypeDescriptor.GetConverter(typeof(ConnectorType)).ConvertFromInvariantString("Zigzag"));
		}
	}
}
