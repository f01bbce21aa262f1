/*
 * Unit tests for the standard container shapes, their lookup by id, and the decorative shapes, all
 * read back as SVG. Paths and Outline turn a shape into comparable text, where each path becomes
 * the end points of its segments joined by spaces.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Svg;
using Xunit;

namespace Tests.Diagram {
	public class ShapesTests {
		/// <summary>
		/// The casts fail unless the shape is a group whose every element is a path.
		/// </summary>
		static SvgPath[] Paths(ShapeGeometry shape) => ((SvgGroup)shape.Element).Elements.Cast<SvgPath>().ToArray();
		static string Outline(SvgPath path) => string.Join(" ", path.Segments.Select(s => s.End));

		/// <summary>
		/// With a header height of 30, Classic is a white-filled path plus a 200×30 header band,
		/// and a height of 0 leaves a single path. Corners gives five paths, and the third is the
		/// top-right bracket, 20 long and 3 thick. At width 15, Alternating has four arcs of radius
		/// 10. Banner at header 30 dims its first path to brightness 0.7 and draws one arc with
		/// radii 100 and 10 ending at (0,40). Without header values it throws
		/// InvalidOperationException.
		/// </summary>
		[Fact]
		public void StandardContainersDrawWhatTheirCommentsSay() {
			var plain = StandardContainers.Plain.GetShape(new Size(200, 100));
			Assert.Equal("0,0 200,0 200,100 0,100 0,0", Outline((SvgPath)plain.Element));

			var classic = Paths(StandardContainers.Classic.GetShape(new Size(200, 100), new[] { 30.0 }));
			Assert.Equal("White", classic[0].Properties.Fill);
			Assert.Equal("0,0 200,0 200,30 0,30 0,0", Outline(classic[1]));
			Assert.IsType<SvgPath>(StandardContainers.Classic.GetShape(new Size(200, 100), new[] { 0.0 }).Element);

			var corners = Paths(StandardContainers.Corners.GetShape(new Size(100, 100)));
			Assert.Equal(5, corners.Length);
			Assert.Equal("100,0 100,20 97,20 97,3 80,3 80,0 100,0", Outline(corners[2]));
			Assert.True(StandardContainers.Corners.UseTransparency);

			var alternating = (SvgPath)StandardContainers.Alternating.GetShape(new Size(15, 100)).Element;
			var arcs = alternating.Segments.OfType<SvgPathArcSegment>().ToArray();
			Assert.Equal(4, arcs.Length);
			Assert.All(arcs, a => Assert.Equal(10, a.RadiusX));
			Assert.Equal("10,0 5,0", string.Join(" ", alternating.Segments.Skip(1).Take(2).Select(s => s.End)));

			var banner = Paths(StandardContainers.Banner.GetShape(new Size(200, 100), new[] { 30.0 }));
			Assert.Equal(0.7, banner[0].Properties.Brightness.Value, 5);
			var arc = banner[1].Segments.OfType<SvgPathArcSegment>().Single();
			Assert.Equal(new[] { 100.0, 10 }, new[] { arc.RadiusX, arc.RadiusY });
			Assert.Equal("0,40", arc.End.ToString());
			Assert.Throws<InvalidOperationException>(() => StandardContainers.Banner.GetShape(new Size(200, 100)));
		}

		/// <summary>
		/// Lookup is case-sensitive, so "banner" gives null. Both the empty string and null must
		/// raise exactly ArgumentException, since Assert.Throws does not accept a derived type such
		/// as ArgumentNullException. The stencil returns the same Classic instance.
		/// </summary>
		[Fact]
		public void DefaultContainerShapesAreFoundByExactId() {
			Assert.Equal(new[] { "Plain", "Classic", "Corners", "Alternating", "Banner" }, StandardContainers.GetDefaultShapes().Select(x => x.Name));
			Assert.Same(StandardContainers.Banner, StandardContainers.GetDefaultContainerShape("Banner"));
			Assert.Null(StandardContainers.GetDefaultContainerShape("banner"));
			Assert.Throws<ArgumentException>(() => StandardContainers.GetDefaultContainerShape(""));
			Assert.Throws<ArgumentException>(() => StandardContainers.GetDefaultContainerShape(null));
			Assert.Same(StandardContainers.Classic, StandardContainers.Stencil.GetShape("Classic"));
		}

		/// <summary>
		/// Each of the ten shapes must be the very instance the default stencil returns for its id.
		/// Heart built at 40×30 keeps that size, but its group holds no elements.
		/// </summary>
		[Fact]
		public void DecorativeShapesComeFromTheDefaultStencilWithBlankOutlines() {
			var shapes = new[] { DecorativeShapes.LightningBolt, DecorativeShapes.Moon, DecorativeShapes.Wave, DecorativeShapes.DoubleWave, DecorativeShapes.VerticalScroll,
				DecorativeShapes.HorizontalScroll, DecorativeShapes.Heart, DecorativeShapes.DownRibbon, DecorativeShapes.UpRibbon, DecorativeShapes.Cloud };
			Assert.Equal(new[] { "LightningBolt", "Moon", "Wave", "DoubleWave", "VerticalScroll", "HorizontalScroll", "Heart", "DownRibbon", "UpRibbon", "Cloud" }, shapes.Select(x => x.Id));
			Assert.All(shapes, s => Assert.Same(s, DiagramToolboxRegistrator.GetDefaultStencil(DecorativeShapes.StencilId).GetShape(s.Id)));
			var shape = DecorativeShapes.Heart.GetShape(new Size(40, 30));
			Assert.Equal(new Size(40, 30), shape.Size);
			Assert.Empty(((SvgGroup)shape.Element).Elements);
			Assert.Equal("DecorativeShapes", DecorativeShapes.Stencil.Id);
		}
	}
}
