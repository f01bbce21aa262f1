/*
 * Handles a change to the Angle property as a rotation rather than a plain write. The items are
 * coerced, rotated through the regular rotation pipeline, and the resulting moves run in the
 * caller's transaction. Resetting the angle instead uses a plain property reset followed by a
 * connector route update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core.InteractiveLayout;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Diagram.Core.CustomActions {
    sealed class AnglePropertyAction : ICustomAction {
        void ICustomAction.SetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            // Only the first value is used, so every item gets the same angle, and that value must
            // be a boxed double or the cast throws.
            var angle = (double)values.First();
            var coercedItems = DiagramQueryActions.CoerceRotate(diagram, components.Cast<IDiagramItem>(), ItemsActionSource.PropertyChanging);
            // A null coercion result ends the action with nothing changed.
            if(coercedItems == null) return;
            // Each item keeps its current diagram position and goes from its current angle to the
            // new one, so the rotation happens in place.
            var actionResult = DiagramControlRotationActions.Rotate(diagram, DiagramActionStage.Finished, ItemsActionSource.PropertyChanging,
                coercedItems.Select(x => new RotatingItemCore(x, x.Angle, x.DiagramPosition(), angle, x.DiagramPosition())).ToArray());
            if(actionResult == null) return;
            SelectionActions.ExecuteDoMoveItems(diagram, actionResult, rootControl: transactionWithContext);
        }
        void ICustomAction.ResetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            ConnectorAffectsActions.ResetPropertyValuesAndUpdateRoute(diagram, transactionWithContext, allowMerge, components, property, getFinder, getComponent);
        }
    }
}
