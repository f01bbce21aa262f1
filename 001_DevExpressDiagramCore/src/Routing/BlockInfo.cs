/*
 * Describes a rectangular block used in routing: the original rectangle, a margin, and the
 * rectangle inflated by that margin.
 */
using System;
using System.Windows;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Diagram.Core.Routing {
    sealed class BlockInfo
    {
        private Rect OriginBlock { get; set; }
        public Rect Block { get; private set; }
        public Double BlockMargin { get; private set; }
        public BlockInfo(Rect block)
            : this(block, 0)
        {
        }
        public BlockInfo(Rect block, double blockMargin)
        {
            OriginBlock = block;
            Block = MathHelper.InflateRect(block, blockMargin);
            BlockMargin = blockMargin;
        }
        public override bool Equals(object obj)
        {
            BlockInfo blockInfo = obj as BlockInfo;
            if (blockInfo == null)
                return false;

            // Equality compares the original rectangle and the margin but not Block, which is
            // derived from them.
            return object.Equals(OriginBlock, blockInfo.OriginBlock)
                && object.Equals(BlockMargin, blockInfo.BlockMargin);
        }
        public override int GetHashCode()
        {
            return DevExpress.Utils.HashCodeHelper.CalculateGeneric(OriginBlock, BlockMargin);
        }
       
        public Rect GetOriginBlock() {
            // With a zero margin the original rectangle is inflated by -1, which shrinks it. With
            // any other margin it is returned unchanged.
            return MathHelper.InflateRect(OriginBlock, BlockMargin == 0? -1 : 0);
        }
    }
}
