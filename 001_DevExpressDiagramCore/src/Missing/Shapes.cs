/*
 * Provides the shapes the diagram draws and the stencils that group them.
 * DiagramToolboxRegistrator builds its stencil table on first use, keyed by stencil id. A lookup
 * by stencil id and then by shape id gives a ShapeDescription, whose GetShape passes width, height
 * and parameters to its delegate and gets back a ShapeGeometry. SvgImageHelper builds those
 * geometries, and DiagramControlLocalizer maps the container caption ids to their text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Data.Svg;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Svg;
namespace DevExpress.Diagram.Core {
	/// <summary>The outline of a shape at one size: the SVG element that draws it.</summary>
	public sealed class ShapeGeometry {
		public ShapeGeometry(Size size, SvgElement element) {
			Size = size;
			Element = element;
		}
		public Size Size { get; }
		public SvgElement Element { get; }
	}
	/// <summary>A shape of a stencil: its id, caption, and its geometry for a size and parameters.</summary>
	public class ShapeDescription {
		/// <summary>
		/// Takes width, height and the shape's parameters, in that order, and returns the geometry
		/// for that size.
		/// </summary>
		readonly Func<double, double, IEnumerable<double>, ShapeGeometry> getShape;
		public ShapeDescription(string id, string name, Func<double, double, IEnumerable<double>, ShapeGeometry> getShape) {
			Id = id;
			Name = name;
			this.getShape = getShape;
		}
		public string Id { get; }
		public string Name { get; }
		public ShapeGeometry GetShape(Size size) {
			// Passes an empty sequence rather than null, so the delegate can always enumerate its
			// parameters.
			return GetShape(size, Enumerable.Empty<double>());
		}
		public ShapeGeometry GetShape(Size size, IEnumerable<double> parameters) {
			return getShape(size.Width, size.Height, parameters);
		}
	}
	public sealed class ContainerShapeDescription : ShapeDescription {
		/// <summary>
		/// The constructor is private, so Create is the only way to build a container description.
		/// </summary>
		ContainerShapeDescription(string id, string name, Func<double, double, IEnumerable<double>, ShapeGeometry> getShape, DiagramShapeStyleId styleId, bool useTransparency)
			: base(id, name, getShape) {
			StyleId = styleId;
			UseTransparency = useTransparency;
		}
		public DiagramShapeStyleId StyleId { get; }
		public bool UseTransparency { get; }
		/// <summary>
		/// The four getters between getShape and styleId (editor bounds, connection points, default
		/// parameters, padding) are passed as null by every standard container and not used yet.
		/// </summary>
		public static ContainerShapeDescription Create(string id, string name, Func<double, double, IEnumerable<double>, ShapeGeometry> getShape,
			EditorBoundsGetter getEditorBounds, Func<double, double, IEnumerable<double>, Point[]> getConnectionPoints,
			Func<IEnumerable<double>> getDefaultParameters, Func<double, double, IEnumerable<double>, ThicknessInfo> getPadding,
			DiagramShapeStyleId styleId, bool useTransparency = false) {
			return new ContainerShapeDescription(id, name, getShape, styleId, useTransparency);
		}
	}
	public sealed class DiagramStencil {
		readonly ShapeDescription[] shapes;
		public DiagramStencil(string id, IEnumerable<ShapeDescription> shapes) {
			Id = id;
			// The shapes are copied once, so later changes to the caller's sequence do not reach
			// the stencil.
			this.shapes = shapes.ToArray();
		}
		public string Id { get; }
		/// <summary>The shape of that id (case matters), or null.</summary>
		public ShapeDescription GetShape(string id) {
			// If two shapes share an id, the first one in the stencil wins.
			return shapes.FirstOrDefault(x => x.Id == id);
		}
	}
	/// <summary>
	/// Serves the default stencils: BasicShapes (Rectangle), StandardContainers and DecorativeShapes,
	/// whose ten outlines are blank placeholders. No other stencil is registered, so the registered
	/// stencil of an id is its default one; an unknown id gives null.
	/// </summary>
	public static class DiagramToolboxRegistrator {
		/// <summary>
		/// The table is built on the first lookup and reused afterwards. ToDictionary throws if two
		/// stencils share an id, so each stencil id must be unique.
		/// </summary>
		static readonly Lazy<Dictionary<string, DiagramStencil>> stencils = new Lazy<Dictionary<string, DiagramStencil>>(() => new[] {
			new DiagramStencil(BasicShapes.StencilId, new[] { new ShapeDescription("Rectangle", "Rectangle", (w, h, p) => SvgImageHelper.CreateSvgImage(w, h, SvgImageHelper.CreateRectangle(w, h))) }),
			new DiagramStencil(StandardContainers.StencilId, StandardContainers.GetDefaultShapes()),
			new DiagramStencil(DecorativeShapes.StencilId, new[] { "LightningBolt", "Moon", "Wave", "DoubleWave", "VerticalScroll", "HorizontalScroll", "Heart", "DownRibbon", "UpRibbon", "Cloud" }
				.Select(id => new ShapeDescription(id, id, (w, h, p) => SvgImageHelper.CreateSvgImage(w, h, new SvgGroup())))),
		}.ToDictionary(x => x.Id));
		public static DiagramStencil GetStencil(string stencilId) {
			// Behaves exactly like GetDefaultStencil, because the table holds only the default
			// stencils.
			return GetDefaultStencil(stencilId);
		}
		public static DiagramStencil GetDefaultStencil(string stencilId) {
			DiagramStencil stencil;
			// A null stencilId makes TryGetValue throw ArgumentNullException instead of returning
			// null.
			return stencils.Value.TryGetValue(stencilId, out stencil) ? stencil : null;
		}
	}
	public static class BasicShapes {
		public const string StencilId = "BasicShapes";
		/// <summary>
		/// Each read repeats the lookup, but it returns the same instance every time because the
		/// stencils are built only once.
		/// </summary>
		public static ShapeDescription Rectangle { get { return DiagramToolboxRegistrator.GetDefaultStencil(StencilId).GetShape("Rectangle"); } }
	}
}
namespace DevExpress.Diagram.Core.Native {
	public static class SvgImageHelper {
		/// <summary>
		/// Stores the element with the given size as it is; nothing is scaled.
		/// </summary>
		public static ShapeGeometry CreateSvgImage(double width, double height, SvgElement element) {
			return new ShapeGeometry(new Size(width, height), element);
		}
		internal static SvgPath CreateRectangle(double width, double height) {
			// The outline runs through the top edge, the right edge and the bottom edge, then
			// closes. With width 100 and height 50 it visits (100,0), (100,50) and (0,50) before
			// closing.
			var segments = new SvgPathSegmentCollection();
			segments.Add(new SvgPathMoveToSegment(new SvgPoint()));
			// Each line starts at segments.LastPoint, the end of the previous segment, so these
			// adds must stay in this order.
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new SvgPoint(width, 0)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new SvgPoint(width, height)));
			segments.Add(new SvgPathLineToSegment(segments.LastPoint, new SvgPoint(0, height)));
			// The close segment draws the left edge back to the start, so no fourth line is added.
			segments.Add(new SvgPathCloseSegment());
			return SvgPath.Create(new SvgElementProperties(), segments);
		}
	}
}
namespace DevExpress.Diagram.Core.Localization {
	public enum DiagramControlStringId {
		StandardContainers_Plain, StandardContainers_Classic, StandardContainers_Corners, StandardContainers_Alternating, StandardContainers_Banner,
	}
	public static class DiagramControlLocalizer {
		static readonly Dictionary<DiagramControlStringId, string> strings = new Dictionary<DiagramControlStringId, string> {
			{ DiagramControlStringId.StandardContainers_Plain, "Plain" },
			{ DiagramControlStringId.StandardContainers_Classic, "Classic" },
			{ DiagramControlStringId.StandardContainers_Corners, "Corners" },
			{ DiagramControlStringId.StandardContainers_Alternating, "Alternating" },
			{ DiagramControlStringId.StandardContainers_Banner, "Banner" },
		};
		public static string GetString(DiagramControlStringId id) {
			// An id missing from the table throws KeyNotFoundException, so a new enum member needs
			// an entry here too.
			return strings[id];
		}
	}
}
