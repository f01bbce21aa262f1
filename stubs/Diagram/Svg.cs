// Stand-in for the outside SVG model, written from the callers in 001_DevExpressDiagramCore/src
// (DecorativeShapes.cs): elements, path segments with their points, and element properties.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data.Svg;

namespace DevExpress.Data.Svg {
	public struct SvgPoint {
		public SvgPoint(double x, double y) { X = x; Y = y; }
		public double X { get; }
		public double Y { get; }
		public override string ToString() { return X + "," + Y; }
	}
}
namespace DevExpress.Utils.Svg {
	public abstract class SvgElement {
	}
	public class SvgGroup : SvgElement {
		public List<SvgElement> Elements { get; } = new List<SvgElement>();
	}
	public class SvgElementProperties {
		public string Fill { get; set; }
		public double? FillOpacity { get; set; }
		public string Stroke { get; set; }
		public double? StrokeOpacity { get; set; }
		public double? Brightness { get; set; }
	}
	public class SvgPath : SvgElement {
		public SvgElementProperties Properties { get; private set; }
		public SvgPathSegmentCollection Segments { get; private set; }
		public static SvgPath Create(SvgElementProperties properties, SvgPathSegmentCollection segments) {
			return new SvgPath { Properties = properties, Segments = segments };
		}
	}
	/// <summary>End is the current point after the segment.</summary>
	public abstract class SvgPathSegment {
		public SvgPoint End { get; internal set; }
	}
	public class SvgPathMoveToSegment : SvgPathSegment {
		public SvgPathMoveToSegment(SvgPoint point) { End = point; }
	}
	public class SvgPathLineToSegment : SvgPathSegment {
		public SvgPathLineToSegment(SvgPoint start, SvgPoint end) { End = end; }
	}
	public class SvgPathArcSegment : SvgPathSegment {
		public SvgPathArcSegment(SvgPoint start, double radiusX, double radiusY, double angle, bool largeArc, bool sweep, SvgPoint end) {
			RadiusX = radiusX;
			RadiusY = radiusY;
			End = end;
		}
		public double RadiusX { get; }
		public double RadiusY { get; }
	}
	/// <summary>Its End, set when it is added, is the start of the sub-path it closes.</summary>
	public class SvgPathCloseSegment : SvgPathSegment {
	}
	public class SvgPathSegmentCollection : List<SvgPathSegment> {
		SvgPoint subPathStart;
		public SvgPoint LastPoint { get { return Count == 0 ? new SvgPoint() : this[Count - 1].End; } }
		public new void Add(SvgPathSegment segment) {
			if(segment is SvgPathMoveToSegment)
				subPathStart = segment.End;
			if(segment is SvgPathCloseSegment)
				segment.End = subPathStart;
			base.Add(segment);
		}
	}
	public static class SvgColorExtensions {
		public static string GetStringValue(this Color color) {
			return ColorTranslator.ToHtml(color);
		}
	}
}
