/*
 * Handles a change to an item's X or Y property by moving the item through the normal move
 * pipeline instead of writing the coordinate. Items are coerced, each gets a target diagram
 * position built from its old one plus the coordinate change, and the insert target is kept before
 * the moves run in the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core.InteractiveLayout;
using DevExpress.Diagram.Core.InteractiveLayout.Native;
using DevExpress.Diagram.Core.Native;
using DevExpress.Internal;

namespace DevExpress.Diagram.Core.CustomActions {
    sealed class PositionPropertyAction : ICustomAction {
        void ICustomAction.SetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext rootTransaction, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            var position = (double)values.First();
            var coercedItems = DiagramQueryActions.CoerceMove(diagram, components.Cast<IDiagramItem>(), ItemsActionSource.PropertyChanging);
            if(coercedItems == null) return;
            // The target is the diagram position offset by the new local position minus the old
            // one. For example, X = 50 on an item at local (30, 10) with diagram position (130,
            // 110) gives a delta of (20, 0) and a target of (150, 110).
            var coercedMoves = coercedItems.Select(x => Tuple.Create(x, MathHelper.OffsetPoint(x.DiagramPosition(),
                MathHelper.OffsetPoint(GetNewPosition(position, property, x.Position), MathHelper.InvertPoint(x.Position)))))
                .ToList();
            diagram.KeepInsertTarget(coercedMoves, ItemsActionSource.PropertyChanging).Do(items =>
                SelectionActions.ExecuteDoMoveItems(diagram, items.Move(), rootControl: rootTransaction));
        }
        void ICustomAction.ResetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            // Reset does not move items; it resets the property and updates connector routes.
            ConnectorAffectsActions.ResetPropertyValuesAndUpdateRoute(diagram, transactionWithContext, allowMerge, components, property, getFinder, getComponent);
        }
        Point GetNewPosition(double coordinate, PropertyDescriptor descriptor, Point oldPosition) {
            if (descriptor == DiagramItemProperties.XProperty)
                return new Point(coordinate, oldPosition.Y);
            if (descriptor == DiagramItemProperties.YProperty)
                return new Point(oldPosition.X, coordinate);
            // Any descriptor other than the X or Y property throws here.
            throw new ArgumentException("PropertyName");
        }
    }
}
