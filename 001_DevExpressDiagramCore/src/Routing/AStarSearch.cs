/*
 * Node types for an A* search over routing points. A graph node holds a point plus the position
 * infos it stands for, and each position info ties a point to a block and records whether it lies
 * in that block's original rectangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;

namespace DevExpress.Diagram.Core.Routing {
    sealed class AStarNodePositionInfo {
        public Point Position { get; private set; }
        public BlockInfo BlockInfo { get; private set; }
        public bool InOriginBlock { get; private set; }
        public AStarNodePositionInfo(Point position, BlockInfo blockInfo) {
            BlockInfo = blockInfo;
            Position = position;
            // Computed once from GetOriginBlock, which shrinks the rectangle by 1 when the margin
            // is zero, so points on the edge of an unpadded block do not count as inside.
            InOriginBlock = blockInfo.GetOriginBlock().Contains(position);
        }
        public override bool Equals(object obj) {
            var other = obj as AStarNodePositionInfo;
            if(other == null)
                return false;

            // Equality and the hash use only Position and BlockInfo, since InOriginBlock is
            // derived from them.
            return object.Equals(Position, other.Position)
                && object.Equals(BlockInfo, other.BlockInfo);
        }
        public override int GetHashCode() {
            return DevExpress.Utils.HashCodeHelper.CalculateGeneric(Position, BlockInfo);
        }
    }
    sealed class AStarGraphNode {
        public Point Position { get; private set; }
        public IEnumerable<AStarNodePositionInfo> PositionsInfo { get; private set; }
        public AStarGraphNode(Point position) {
            Position = position;
        }
        public AStarGraphNode(Point position, IEnumerable<AStarNodePositionInfo> blocksInfo)
            : this(position) {
            PositionsInfo = blocksInfo;
        }
    }
}
