/*
 * Geometry helpers for connector routes given as point lists: corner tests, removal of points that
 * form no corner, dragging an interior point, segment-versus-item crossing and an orthogonality
 * check. MoveMiddlePoint ends by calling RemoveMiddlePoints to tidy the points it inserts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core.Native;
using DevExpress.Internal;

namespace DevExpress.Diagram.Core.Routing {
    static class RoutingHelper {
        /// <summary>
        /// True unless the three points share an X or share a Y within 0.001: (0,0),(5,0),(10,0) is
        /// not a corner, while (0,0),(5,0),(5,5) is, and so is a diagonal run like
        /// (0,0),(1,1),(2,2).
        /// </summary>
        public static bool IsCorner(Point prev, Point current, Point next) {
            return (!(Math.Abs(prev.X - current.X) < 0.001) || !(Math.Abs(current.X - next.X) < 0.001))
                && (!(Math.Abs(prev.Y - current.Y) < 0.001) || !(Math.Abs(current.Y - next.Y) < 0.001));
        }
        public static IEnumerable<Point> RemoveMiddlePoints(IEnumerable<Point> points, Func<Point, Point, Point, bool> isCorner = null) {
            var result = points.ToList();
            // The default predicate is MathHelper.IsCorner, not the IsCorner above.
            isCorner = isCorner ?? MathHelper.IsCorner;
            for(int i = 0; i < result.Count - 2;) {
                Point first = result[i];
                Point second = result[i + 1];
                Point third = result[i + 2];
                if(!isCorner(first, second, third)) {
                    result.RemoveAt(i + 1);
                    // Step back after a removal so the earlier triple is rechecked with its new
                    // neighbour; the first and last points are never removed, and lists under
                    // three points come back unchanged.
                    i = Math.Max(0, i - 1);
                } else
                    i++;
            }
            return result;
        }
        public static IEnumerable<Point> RemoveMiddlePoints(IEnumerable<Point> points, Point begin, Point end, Func<Point, Point, Point, bool> isCorner = null) {
            // Begin and end are added only so their neighbours can be tested; because the loop
            // keeps the first and last points, dropping them afterwards leaves just the interior
            // points.
            var result = new List<Point>() { begin };
            result.AddRange(points);
            result.Add(end);
            result = RoutingHelper.RemoveMiddlePoints(result, isCorner).ToList();
            result.RemoveAt(result.Count - 1);
            return result.Skip(1).ToArray();
        }
        static bool CanMovePoint(IList<Point> points, int value) {
            int count = points.Count;
            return value > 0 && value < count - 1;
        }
        /// <summary>
        /// pointIndex needs a point on each side. An interior neighbour is shifted by the drag's
        /// component across its segment; an end neighbour stays fixed and a two-point jog is
        /// inserted at the segment's midpoint. The next side is edited first so its inserts leave
        /// pointIndex valid.
        /// </summary>
        public static IEnumerable<Point> MoveMiddlePoint(IEnumerable<Point> points, int pointIndex, Point point) {
            var result = points.ToList();
            Point currentPoint = result[pointIndex];
            Point prevoiusPoint = result[pointIndex - 1];
            Point nextPoint = result[pointIndex + 1];
            bool isCorner = MathHelper.IsCorner(prevoiusPoint, currentPoint, nextPoint);
            Vector delta = point - currentPoint;
            bool canMoveNext = CanMovePoint(result, pointIndex + 1);
            bool canMovePrevious = CanMovePoint(result, pointIndex - 1);
            Vector prev = currentPoint - prevoiusPoint;
            Vector next = nextPoint - currentPoint;
            result[pointIndex] = point;
            Vector deltaNext = (Vector)MathHelper.Rotate(new Point(0, GetVectorProjection(delta, next)), -Vector.AngleBetween(next, new Vector(1, 0)));
            Vector deltaPrev = (Vector)MathHelper.Rotate(new Point(0, GetVectorProjection(delta, prev)), -Vector.AngleBetween(prev, new Vector(1, 0)));
            if(canMoveNext) {
                result[pointIndex + 1] = result[pointIndex + 1] - deltaNext;
                // On a straight run, the original neighbour is also kept so the segment beyond it
                // stays where it was.
                if(!isCorner) {
                    result.Insert(pointIndex + 2, nextPoint);
                }
            } else {
                Point newPoint = currentPoint + next * 0.5;
                result.Insert(pointIndex + 1, newPoint);
                result.Insert(pointIndex + 1, newPoint - deltaNext);
            }
            if(canMovePrevious) {
                result[pointIndex - 1] = result[pointIndex - 1] - deltaPrev;
                if(!isCorner) {
                    result.Insert(pointIndex - 1, prevoiusPoint);
                }
            } else {
                Point newPoint = currentPoint - prev * 0.5;
                result.Insert(pointIndex, newPoint - deltaPrev);
                result.Insert(pointIndex, newPoint);
            }
            return RemoveMiddlePoints(result, null);
        }
        static double GetVectorProjection(Vector vector1, Vector vector2) {
            // AngleBetween gives signed degrees, so for (3,4) against (1,0) the angle is about
            // -53.13 and the result is -4.
            return vector1.Length * Math.Sin((Vector.AngleBetween(vector1, vector2) * Math.PI) / 180);
        }
        public static bool HasItemIntersections(IDiagramItem item, Point itemPoint, Point point) {
            // Intersections that RemoveBias with tolerance 1e-10 maps onto itemPoint are dropped,
            // so the connection point itself does not count as a crossing.
            IEnumerable<Point> intersectionPoints = from x in item.Controller.GetIntersectionPoints(itemPoint, point)
                                                    where !MathHelper.RemoveBias(x, itemPoint, 1e-10).Equals(itemPoint)
                                                    select x;
            return intersectionPoints.Any(p => MathHelper.IsLinePoint(p, itemPoint, point));
        }
        public static bool IsOrthogonal(Point begin, IEnumerable<Point> points, Point end) {
            var path = new List<Point>();
            path.Add(begin);
            path.AddRange(points);
            path.Add(end);
            bool isOrthogonal = true;
            path.Take(path.Count - 2).ForEach((p, i) => {
                var dst1 = p;
                var dst2 = path[i + 1];
                var dst3 = path[i + 2];
                // A multiple of 90 but not of 180, so straight-through and reversing points fail.
                var angle = Math.Round(MathHelper.GetAngle(dst1, dst2, dst3));
                isOrthogonal &= ((angle % 90) == 0);
                isOrthogonal &= ((angle % 180) != 0);
            }
            );
            path.Take(path.Count - 1).ForEach((p, i) => {
                var dst1 = p;
                var dst2 = path[i + 1];
                // Every segment must also be axis-aligned; &= keeps iterating, but one failure
                // leaves the result false.
                isOrthogonal &= (dst2.X == MathHelper.RemoveBias(dst1.X, dst2.X, 1e-10)
                                  || dst2.Y == MathHelper.RemoveBias(dst1.Y, dst2.Y, 1e-10));
            });
            return isOrthogonal;
        }
    }
}
