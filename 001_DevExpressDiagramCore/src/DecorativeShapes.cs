/*
 * Two static classes give access to built-in diagram shapes. DecorativeShapes looks each shape up
 * by name in the default stencil registered under its id, on every property access.
 * StandardContainers builds five container descriptions once, in static fields; each holds a
 * lambda that draws an SVG geometry from a width, a height and a parameter sequence. Classic and
 * Banner read the first parameter as a content height and draw only the outer rectangle when it is
 * zero. GetDefaultShapes lists the five containers in a fixed order, and GetDefaultContainerShape
 * searches that list by id.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Utils.Svg;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Localization;
namespace DevExpress.Diagram.Core {
	public static class DecorativeShapes {
		public const string StencilId = "DecorativeShapes";
		/// <summary>
		/// Stencil resolves through GetStencil, but the shape properties below read from
		/// GetDefaultStencil, so they keep returning the default shapes whatever Stencil yields.
		/// </summary>
		public static DiagramStencil Stencil { get { return DiagramToolboxRegistrator.GetStencil(StencilId); } }
		static DiagramStencil DefaultStencil { get { return DiagramToolboxRegistrator.GetDefaultStencil(StencilId); } }
		/// <summary>
		/// Nothing is cached here: each access calls GetShape again with a literal name, which must
		/// match an id held by the default stencil.
		/// </summary>
		public static ShapeDescription LightningBolt { get { return DefaultStencil.GetShape("LightningBolt"); } }
		public static ShapeDescription Moon { get { return DefaultStencil.GetShape("Moon"); } }
		public static ShapeDescription Wave { get { return DefaultStencil.GetShape("Wave"); } }
		public static ShapeDescription DoubleWave { get { return DefaultStencil.GetShape("DoubleWave"); } }
		public static ShapeDescription VerticalScroll { get { return DefaultStencil.GetShape("VerticalScroll"); } }
		public static ShapeDescription HorizontalScroll { get { return DefaultStencil.GetShape("HorizontalScroll"); } }
		public static ShapeDescription Heart { get { return DefaultStencil.GetShape("Heart"); } }
		public static ShapeDescription DownRibbon { get { return DefaultStencil.GetShape("DownRibbon"); } }
		public static ShapeDescription UpRibbon { get { return DefaultStencil.GetShape("UpRibbon"); } }
		public static ShapeDescription Cloud { get { return DefaultStencil.GetShape("Cloud"); } }
	}
	public static class StandardContainers {
		public const string StencilId = "StandardContainers";
		public static DiagramStencil Stencil { get { return DiagramToolboxRegistrator.GetStencil(StencilId); } }
		static DiagramStencil DefaultStencil { get { return DiagramToolboxRegistrator.GetDefaultStencil(StencilId); } }
		/// <summary>
		/// Static readonly fields are set once when the type initializes, so the localized name
		/// text is read at that moment and kept. Plain ignores its parameters and reuses the basic
		/// rectangle geometry sized to width by height.
		/// </summary>
		readonly static ContainerShapeDescription plain = ContainerShapeDescription.Create("Plain", DiagramControlLocalizer.GetString(DiagramControlStringId.StandardContainers_Plain), (w, h, p) => BasicShapes.Rectangle.GetShape(new Size(w, h)), null, null, null, null, DiagramShapeStyleId.Subtle3);
		public static ContainerShapeDescription Plain { get { return plain; } }
		/// <summary>
		/// p.First() needs at least one parameter; LINQ's First throws on an empty sequence.
		/// </summary>
		readonly static ContainerShapeDescription classic = ContainerShapeDescription.Create("Classic", DiagramControlLocalizer.GetString(DiagramControlStringId.StandardContainers_Classic), (w, h, p) => CreateClassicContainerShape(w, h, p.First()), null, null, null, null, DiagramShapeStyleId.Variant3);
		public static ContainerShapeDescription Classic { get { return classic; } }
		/// <summary>
		/// Draws a white-filled width-by-height rectangle, then, for a nonzero content height, a
		/// second full-width rectangle from y = 0 down to contentHeight. Example: width 200, height
		/// 100, contentHeight 30 gives an outer box (0,0)-(200,100) and a strip (0,0)-(200,30)
		/// added after it, so it is drawn over the box.
		/// </summary>
		static ShapeGeometry CreateClassicContainerShape(double width, double height, double contentHeight) {
			SvgPathSegmentCollection segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint()));
			// Each line segment starts at segments.LastPoint, so segments must be added in drawing
			// order or the outline breaks.
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(0, height)));
			segments.Add(new SvgPathCloseSegment());
			var path = DevExpress.Utils.Svg.SvgPath.Create(new DevExpress.Utils.Svg.SvgElementProperties() { Fill = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.White) }, segments);
			// With no content height there is no strip to draw, so the image holds only the outer
			// path.
			if(MathHelper.AreEqual(0, contentHeight)) {
				return SvgImageHelper.CreateSvgImage(width, height, path);
			}
			var group = new DevExpress.Utils.Svg.SvgGroup();
			group.Elements.Add(path);
			segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint()));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, contentHeight)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(0, contentHeight)));
			segments.Add(new SvgPathCloseSegment());
			var contentPath = DevExpress.Utils.Svg.SvgPath.Create(new DevExpress.Utils.Svg.SvgElementProperties(), segments);
			group.Elements.Add(contentPath);
			return SvgImageHelper.CreateSvgImage(width, height, group); ;
		}
		/// <summary>
		/// Corners ignores its parameters and is the only one of the five containers created with
		/// useTransparency: true.
		/// </summary>
		readonly static ContainerShapeDescription corners = ContainerShapeDescription.Create("Corners", DiagramControlLocalizer.GetString(DiagramControlStringId.StandardContainers_Corners), (w, h, _p) => CreateCornersContainerShape(w, h), null, null, null, null, DiagramShapeStyleId.Variant3, useTransparency: true);
		public static ContainerShapeDescription Corners { get { return corners; } }
		/// <summary>
		/// Builds a group holding a full-size rectangle with transparent fill and stroke at zero
		/// opacity, plus four L-shaped brackets, one per corner, whose arms are 20 long and 3
		/// thick. The brackets have fixed sizes, so when width or height is under 40 the brackets
		/// on that side overlap.
		/// </summary>
		static ShapeGeometry CreateCornersContainerShape(double width, double height) {
			const double bigSegmentLength = 20;
			const double smallSegmentLength = 3;
			var group = new DevExpress.Utils.Svg.SvgGroup();
			var segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint(0, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(0, height)));
			segments.Add(new SvgPathCloseSegment());
			group.Elements.Add(
				DevExpress.Utils.Svg.SvgPath.Create(
					new DevExpress.Utils.Svg.SvgElementProperties {
						Fill = System.Drawing.Color.Transparent.GetStringValue(),
						FillOpacity = 0.0,
						Stroke = System.Drawing.Color.Transparent.GetStringValue(),
						StrokeOpacity = 0.0
					}, 
					segments
				)
			);
			// Top-left bracket traced as (0,0) → (20,0) → (20,3) → (3,3) → (3,20) → (0,20), then
			// closed back to the origin.
			segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint()));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(bigSegmentLength, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(bigSegmentLength, smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(smallSegmentLength, smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(smallSegmentLength, bigSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(0, bigSegmentLength)));
			segments.Add(new SvgPathCloseSegment());
			group.Elements.Add(
				DevExpress.Utils.Svg.SvgPath.Create(
					new DevExpress.Utils.Svg.SvgElementProperties(),
					segments
				)
			);
			// Top-right bracket mirrors the top-left one with x measured back from width. For
			// width 200: (200,0) → (200,20) → (197,20) → (197,3) → (180,3) → (180,0).
			segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint(width, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, bigSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - smallSegmentLength, bigSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - smallSegmentLength, smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - bigSegmentLength, smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - bigSegmentLength, 0)));
			segments.Add(new SvgPathCloseSegment());
			group.Elements.Add(
				DevExpress.Utils.Svg.SvgPath.Create(
					new DevExpress.Utils.Svg.SvgElementProperties(),
					segments
				)
			);
			// Bottom-right bracket mirrors both axes. For width 200 and height 100 it runs
			// (200,100) → (200,80) → (197,80) → (197,97) → (180,97) → (180,100).
			segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint(width, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, height - bigSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - smallSegmentLength, height - bigSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - smallSegmentLength, height - smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - bigSegmentLength, height - smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - bigSegmentLength, height)));
			segments.Add(new SvgPathCloseSegment());
			group.Elements.Add(
				DevExpress.Utils.Svg.SvgPath.Create(
					new DevExpress.Utils.Svg.SvgElementProperties(),
					segments
				)
			);
			// Bottom-left bracket mirrors only the y axis, measuring from height upward.
			segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint(0, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(bigSegmentLength, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(bigSegmentLength, height - smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(smallSegmentLength, height - smallSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(smallSegmentLength, height - bigSegmentLength)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(0, height - bigSegmentLength)));
			segments.Add(new SvgPathCloseSegment());
			group.Elements.Add(
				DevExpress.Utils.Svg.SvgPath.Create(
					new DevExpress.Utils.Svg.SvgElementProperties(),
					segments
				)
			);
			return SvgImageHelper.CreateSvgImage(width, height, group);
		}
		/// <summary>
		/// Alternating ignores its parameters; its geometry depends only on size.
		/// </summary>
		readonly static ContainerShapeDescription alternating = ContainerShapeDescription.Create("Alternating", DiagramControlLocalizer.GetString(DiagramControlStringId.StandardContainers_Alternating), (w, h, _p) => CreateAlternatingContainerShape(w, h), null, null, null, null, DiagramShapeStyleId.Subtle3);
		public static ContainerShapeDescription Alternating { get { return alternating; } }
		/// <summary>
		/// Draws a rounded rectangle with corner radius 10. Each arc is a quarter turn (large-arc
		/// false, sweep true) joining the ends of two straight edges. Example: width 100, height 60
		/// gives a top edge from (10,0) to (90,0) and a right edge from (100,10) to (100,50). Below
		/// 20 in either dimension, the edge ends pass each other.
		/// </summary>
		static ShapeGeometry CreateAlternatingContainerShape(double width, double height) {
			const int cornerRadius = 10;
			SvgPathSegmentCollection segments = new SvgPathSegmentCollection();
			// The path starts 10 below the top-left corner so the first arc can turn onto the top
			// edge.
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint(0, cornerRadius)));
			segments.Add(new SvgPathArcSegment(segments.LastPoint, cornerRadius, cornerRadius, 0, false, true, new DevExpress.Data.Svg.SvgPoint(cornerRadius, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width - cornerRadius, 0)));
			segments.Add(new SvgPathArcSegment(segments.LastPoint, cornerRadius, cornerRadius, 0, false, true, new DevExpress.Data.Svg.SvgPoint(width, cornerRadius)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, height - cornerRadius)));
			segments.Add(new SvgPathArcSegment(segments.LastPoint, cornerRadius, cornerRadius, 0, false, true, new DevExpress.Data.Svg.SvgPoint(width - cornerRadius, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(cornerRadius, height)));
			segments.Add(new SvgPathArcSegment(segments.LastPoint, cornerRadius, cornerRadius, 0, false, true, new DevExpress.Data.Svg.SvgPoint(0, height - cornerRadius)));
			segments.Add(new SvgPathCloseSegment());
			var path = DevExpress.Utils.Svg.SvgPath.Create(new DevExpress.Utils.Svg.SvgElementProperties(), segments);
			return SvgImageHelper.CreateSvgImage(width, height, path); 
		}
		readonly static ContainerShapeDescription banner = ContainerShapeDescription.Create("Banner", DiagramControlLocalizer.GetString(DiagramControlStringId.StandardContainers_Banner), (w, h, p) => CreateBannerContainerShape(w, h, p.First()), null, null, null, null, DiagramShapeStyleId.Variant3);
		public static ContainerShapeDescription Banner { get { return banner; } }
		/// <summary>
		/// Draws the outer rectangle at brightness 0.7. For a nonzero content height it adds a
		/// second path: a band across the top whose sides reach contentHeight + 10 and whose lower
		/// edge is an elliptical arc between the two lower corners.
		/// </summary>
		static ShapeGeometry CreateBannerContainerShape(double width, double height, double contentHeight) {
			SvgPathSegmentCollection segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint()));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(0, height)));
			segments.Add(new SvgPathCloseSegment());
			var path = DevExpress.Utils.Svg.SvgPath.Create(new DevExpress.Utils.Svg.SvgElementProperties() { Brightness = 0.7f }, segments);
			if(MathHelper.AreEqual(0, contentHeight)) {
				return SvgImageHelper.CreateSvgImage(width, height, path);
			}
			// Extra depth below contentHeight that the band's side edges reach and that the bottom
			// arc uses as its vertical radius.
			const double headerHeight = 10;
			segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new DevExpress.Data.Svg.SvgPoint()));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new DevExpress.Data.Svg.SvgPoint(width, contentHeight + headerHeight)));
			// The chord spans the full width and the horizontal radius is width / 2, so the
			// chord's midpoint is the ellipse centre and the arc is half an ellipse. Example:
			// width 120, contentHeight 40 puts the corners at y = 50 with radii 60 and 10.
			segments.Add(new SvgPathArcSegment(segments.LastPoint, width / 2, headerHeight, 0, false, false, new DevExpress.Data.Svg.SvgPoint(0, contentHeight + headerHeight)));
			segments.Add(new SvgPathCloseSegment());
			var contentPath = DevExpress.Utils.Svg.SvgPath.Create(new DevExpress.Utils.Svg.SvgElementProperties(), segments);
			// The outer path is added first and the band second, so the band is drawn over it.
			var group = new DevExpress.Utils.Svg.SvgGroup();
			group.Elements.Add(path);
			group.Elements.Add(contentPath);
			return SvgImageHelper.CreateSvgImage(width, height, group); 
		}
		/// <summary>
		/// Returns a new array on each call, in the fixed order Plain, Classic, Corners,
		/// Alternating, Banner; the elements are the shared static descriptions.
		/// </summary>
		internal static ContainerShapeDescription[] GetDefaultShapes() {
			return new[]{
				Plain,
				Classic,
				Corners,
				Alternating,
				Banner
			};
		}
		/// <summary>
		/// A null or empty id throws ArgumentException, passing the id as the message and "shapeId"
		/// as the parameter name. Any other id is matched with case-sensitive string equality, and
		/// an id with no match returns null.
		/// </summary>
		internal static ContainerShapeDescription GetDefaultContainerShape(string shapeId) {
			if(String.IsNullOrEmpty(shapeId))
				throw new ArgumentException(shapeId, "shapeId");
			return GetDefaultShapes().FirstOrDefault(x => x.Id == shapeId);
		}
	}
}
