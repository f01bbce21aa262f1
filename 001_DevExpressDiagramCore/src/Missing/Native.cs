using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace DevExpress.Diagram.Core.Native {
	/// <summary>Angles are in degrees; y grows downwards.</summary>
	public static class MathHelper {
		const double Epsilon = 1e-6;
		public static bool AreEqual(double value1, double value2) {
			return Math.Abs(value1 - value2) < Epsilon;
		}
		/// <summary>A negative value shrinks; a rectangle shrunk past nothing is empty.</summary>
		public static Rect InflateRect(Rect rect, double value) {
			return Rect.Inflate(rect, value, value);
		}
		/// <summary>Three points make a corner unless they lie on one line.</summary>
		public static bool IsCorner(Point prev, Point current, Point next) {
			return !AreEqual(Vector.CrossProduct(current - prev, next - current), 0);
		}
		/// <summary>Rotates about the origin: (1,0) by 90 gives (0,1).</summary>
		public static Point Rotate(Point point, double angle) {
			double radians = angle * Math.PI / 180, cos = Math.Cos(radians), sin = Math.Sin(radians);
			return new Point(point.X * cos - point.Y * sin, point.X * sin + point.Y * cos);
		}
		public static Point RotatePoint(Point point, Point center, double angle) {
			return OffsetPoint(Rotate(OffsetPoint(point, InvertPoint(center)), angle), center);
		}
		/// <summary>A value within bias of target becomes target.</summary>
		public static double RemoveBias(double value, double target, double bias) {
			return Math.Abs(value - target) < bias ? target : value;
		}
		public static Point RemoveBias(Point point, Point target, double bias) {
			return new Point(RemoveBias(point.X, target.X, bias), RemoveBias(point.Y, target.Y, bias));
		}
		/// <summary>Whether point lies on the segment from start to end.</summary>
		public static bool IsLinePoint(Point point, Point start, Point end) {
			return AreEqual((point - start).Length + (end - point).Length, (end - start).Length);
		}
		/// <summary>The angle at point2 between the legs to point1 and point3: 90 for a right angle, 180 for a straight run.</summary>
		public static double GetAngle(Point point1, Point point2, Point point3) {
			Vector v1 = point1 - point2, v2 = point3 - point2;
			return Math.Abs(Math.Atan2(Vector.CrossProduct(v1, v2), v1 * v2)) * 180 / Math.PI;
		}
		public static Point OffsetPoint(Point point, Point offset) {
			return new Point(point.X + offset.X, point.Y + offset.Y);
		}
		public static Point InvertPoint(Point point) {
			return new Point(-point.X, -point.Y);
		}
		/// <summary>Where the line through start and end crosses the polygon's edges.</summary>
		public static IEnumerable<Point> GetIntersectionPoints(Point start, Point end, IList<Point> polygon) {
			Vector d = end - start;
			for(int i = 0; i < polygon.Count; i++) {
				Point a = polygon[i];
				Vector e = polygon[(i + 1) % polygon.Count] - a;
				double denominator = Vector.CrossProduct(e, d);
				if(AreEqual(denominator, 0))
					continue;
				double u = Vector.CrossProduct(start - a, d) / denominator;
				if(u >= -Epsilon && u <= 1 + Epsilon)
					yield return a + e * u;
			}
		}
	}
	public static class DiagramItemExtensions {
		public static IDiagramItem ParentItem(this IDiagramItem item) {
			return item.Owner;
		}
		/// <summary>The position in the diagram: Position (10,20) in a parent at (100,200) gives (110,220).</summary>
		public static Point DiagramPosition(this IDiagramItem item) {
			return item.Owner == null ? item.Position : MathHelper.OffsetPoint(item.Owner.DiagramPosition(), item.Position);
		}
	}
	/// <summary>The core's logic for one item handed in by the caller.</summary>
	public class DiagramItemController {
		readonly IDiagramItem item;
		public DiagramItemController(IDiagramItem item) {
			this.item = item;
		}
		/// <summary>
		/// Where the line through point1 and point2 crosses the item's outline: its bounds in the
		/// diagram, turned by Angle about their centre.
		/// </summary>
		public IEnumerable<Point> GetIntersectionPoints(Point point1, Point point2) {
			var bounds = new Rect(item.DiagramPosition(), item.Size);
			Point center = bounds.TopLeft + (bounds.BottomRight - bounds.TopLeft) / 2;
			var outline = new[] { bounds.TopLeft, bounds.TopRight, bounds.BottomRight, bounds.BottomLeft }
				.Select(x => MathHelper.RotatePoint(x, center, item.Angle)).ToList();
			return MathHelper.GetIntersectionPoints(point1, point2, outline);
		}
	}
	/// <summary>A rectangle and the angle it is turned by.</summary>
	public struct RotatedRect {
		public RotatedRect(Rect rect, double angle) {
			Rect = rect;
			Angle = angle;
		}
		public Rect Rect { get; }
		public double Angle { get; }
	}
	/// <summary>An item's bounds before a resize, with data of the caller's.</summary>
	sealed class SizeInfo<T> {
		public SizeInfo(IDiagramItem item, RotatedRect rect, T tag) {
			Item = item;
			Rect = rect;
			Tag = tag;
		}
		public IDiagramItem Item { get; }
		public RotatedRect Rect { get; }
		public T Tag { get; }
	}
}
