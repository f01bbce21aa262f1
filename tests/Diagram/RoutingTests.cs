/*
 * Unit tests for the connector routing helpers. They cover detecting corners, dropping points
 * where the route does not turn, moving one middle point, testing a segment against an item's
 * outline, checking right-angle routes, and the straight strategy's validation of user points. The
 * last test covers the blocks and node positions used by the A* search. Points are written as flat
 * x,y lists through P.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Routing;
using Xunit;

namespace Tests.Diagram {
	public class RoutingTests {
		/// <summary>
		/// Builds points from consecutive x,y pairs. With an odd count the last value is dropped,
		/// and no arguments give an empty array.
		/// </summary>
		static Point[] P(params double[] xy) => Enumerable.Range(0, xy.Length / 2).Select(i => new Point(xy[2 * i], xy[2 * i + 1])).ToArray();

		/// <summary>
		/// A straight run along an axis is not a corner, but a diagonal one is. So by default
		/// RemoveMiddlePoints drops (10,10), yet keeps it when IsCorner decides. With begin (0,0)
		/// and end (20,10) given apart, (10,0) lies on the line from (0,0) to (20,0) and is
		/// dropped. (20,0) turns toward (20,10) and stays, and neither end is returned.
		/// </summary>
		[Fact]
		public void CornersAndMiddlePoints() {
			Assert.True(RoutingHelper.IsCorner(new Point(0, 0), new Point(10, 10), new Point(20, 20)));
			Assert.False(RoutingHelper.IsCorner(new Point(0, 0), new Point(10, 0), new Point(20, 0)));
			var diagonal = P(0, 0, 10, 10, 20, 20, 20, 30);
			Assert.Equal(P(0, 0, 20, 20, 20, 30), RoutingHelper.RemoveMiddlePoints(diagonal));
			Assert.Equal(diagonal, RoutingHelper.RemoveMiddlePoints(diagonal, RoutingHelper.IsCorner));
			Assert.Equal(P(20, 0), RoutingHelper.RemoveMiddlePoints(P(10, 0, 20, 0), new Point(0, 0), new Point(20, 10)));
		}

		/// <summary>
		/// Moving the corner at index 2 from (50,50) to (40,40) drags (0,50) to (0,40) and (50,0)
		/// to (40,0), which keeps both adjoining segments axis-aligned. Results are rounded to 9
		/// decimals to absorb floating-point error.
		/// </summary>
		[Fact]
		public void MovingACornerMovesItsNeighboursAcross() {
			var route = P(0, 100, 0, 50, 50, 50, 50, 0, 100, 0);
			Assert.Equal(P(0, 100, 0, 40, 40, 40, 40, 0, 100, 0), RoutingHelper.MoveMiddlePoint(route, 2, new Point(40, 40)).Select(p => new Point(Math.Round(p.X, 9), Math.Round(p.Y, 9))));
		}

		/// <summary>
		/// The item is 100×100 at the origin. A segment that only starts on its right edge and
		/// leads away does not count, while one running through to x = -50 does. top lies above the
		/// centre (50,50) by 50√2 ≈ 70.7, half the square's diagonal. The segment from there to
		/// (5,5) crosses the unrotated outline, but gives no crossing once the item is turned 45
		/// degrees.
		/// </summary>
		[Fact]
		public void OnlyARealCrossingOfTheOutlineCounts() {
			var item = new TestItem(0, 0);
			Assert.False(RoutingHelper.HasItemIntersections(item, new Point(100, 50), new Point(200, 50)));
			Assert.True(RoutingHelper.HasItemIntersections(item, new Point(100, 50), new Point(-50, 50)));
			var top = new Point(50, 50 - 50 * Math.Sqrt(2));
			Assert.True(RoutingHelper.HasItemIntersections(item, top, new Point(5, 5)));
			item.Angle = 45;
			Assert.False(RoutingHelper.HasItemIntersections(item, top, new Point(5, 5)));
		}

		/// <summary>
		/// Every middle point must make a right-angle turn. The collinear (10,0) in the second
		/// route fails this, and a diagonal with no middle points is not orthogonal either.
		/// </summary>
		[Fact]
		public void OrthogonalRoutesTurnByRightAnglesOnly() {
			Assert.True(RoutingHelper.IsOrthogonal(new Point(0, 0), P(10, 0), new Point(10, 10)));
			Assert.False(RoutingHelper.IsOrthogonal(new Point(0, 0), P(10, 0, 20, 0), new Point(20, 10)));
			Assert.False(RoutingHelper.IsOrthogonal(new Point(0, 0), P(), new Point(10, 10)));
		}

		/// <summary>
		/// Exposes the protected route methods, passing null for their first two arguments.
		/// </summary>
		class Straight : StraightRoutingStrategy {
			public IEnumerable<Point> Validated(ConnectorProxy proxy) => GetValidatedRoute(null, null, proxy);
			public IEnumerable<Point> Computed(ConnectorProxy proxy) => GetRoutePoints(null, null, proxy);
		}

		/// <summary>
		/// Begin sits on the right edge of the item at (0,0), and end on the left edge of the one
		/// at (300,0). The computed route is empty, and validation drops the collinear (150,120)
		/// and keeps the rest. Validation gives null for no points, for a first leg from (100,50)
		/// through the begin item to (-50,50), and for a last leg from (450,50) back through the
		/// end item. With no item at the end, that same route passes.
		/// </summary>
		[Fact]
		public void StraightRoutingOnlyValidatesTheUsersPoints() {
			var begin = new ConnectorPointProxy(new TestItem(0, 0), new Point(100, 50));
			var end = new ConnectorPointProxy(new TestItem(300, 0), new Point(300, 50));
			var strategy = new Straight();
			var proxy = new ConnectorProxy(begin, end, P(150, 50, 150, 120, 150, 200, 250, 200, 250, 50));
			Assert.Empty(strategy.Computed(proxy));
			Assert.Equal(P(150, 50, 150, 200, 250, 200, 250, 50), strategy.Validated(proxy));
			Assert.Null(strategy.Validated(new ConnectorProxy(begin, end, P())));
			Assert.Null(strategy.Validated(new ConnectorProxy(begin, end, P(-50, 50, -50, 200, 250, 200, 250, 50))));
			Assert.Null(strategy.Validated(new ConnectorProxy(begin, end, P(150, 50, 150, 200, 450, 200, 450, 50))));
			Assert.NotNull(strategy.Validated(new ConnectorProxy(begin, new ConnectorPointProxy(null, new Point(300, 50)), P(150, 50, 150, 200, 450, 200, 450, 50))));
		}

		/// <summary>
		/// A margin of 5 grows the block to (-5,-5,20,20), and its origin block is the rectangle
		/// itself. With no margin, the origin block is (1,1,8,8). Equality and hashing go by value.
		/// So (0,0) lies in the origin block only with the margin, where it sits on the rectangle's
		/// edge.
		/// </summary>
		[Fact]
		public void BlockInfoAndSearchNodes() {
			var rect = new Rect(0, 0, 10, 10);
			Assert.Equal(new Rect(-5, -5, 20, 20), new BlockInfo(rect, 5).Block);
			Assert.Equal(new Rect(1, 1, 8, 8), new BlockInfo(rect).GetOriginBlock());
			Assert.Equal(rect, new BlockInfo(rect, 5).GetOriginBlock());
			Assert.Equal(new BlockInfo(rect, 5), new BlockInfo(rect, 5));
			Assert.Equal(new BlockInfo(rect, 5).GetHashCode(), new BlockInfo(rect, 5).GetHashCode());
			Assert.NotEqual(new BlockInfo(rect, 5), new BlockInfo(rect));
			Assert.False(new AStarNodePositionInfo(new Point(0, 0), new BlockInfo(rect)).InOriginBlock);
			Assert.True(new AStarNodePositionInfo(new Point(0, 0), new BlockInfo(rect, 5)).InOriginBlock);
			Assert.Equal(new AStarNodePositionInfo(new Point(1, 1), new BlockInfo(rect)), new AStarNodePositionInfo(new Point(1, 1), new BlockInfo(rect)));
		}
	}
}
