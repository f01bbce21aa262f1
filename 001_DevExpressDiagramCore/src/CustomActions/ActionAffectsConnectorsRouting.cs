/*
 * Property-change handler for properties whose values affect connector routes. Both setting and
 * resetting pass every argument unchanged to ConnectorAffectsActions, which writes the value and
 * then recomputes routes for the same items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;

namespace DevExpress.Diagram.Core.CustomActions {
    sealed class ActionAffectsConnectorsRouting : ICustomAction {
        /// <summary>
        /// Taking the route update from the shared helper keeps this action's Set and Reset paths
        /// identical apart from the main property step.
        /// </summary>
        void ICustomAction.SetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, IEnumerable<object> values, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            ConnectorAffectsActions.SetPropertyValuesAndUpdateRoute(diagram, transactionWithContext, allowMerge, components, property, values, getFinder, getComponent);            
        }
        void ICustomAction.ResetPropertyValues<TRoot, T>(IDiagramControl diagram, TransactionWithContext transactionWithContext, bool allowMerge, IEnumerable<TRoot> components, PropertyDescriptor property, Func<TRoot, IItemFinder<TRoot>> getFinder, Func<TRoot, T> getComponent) {
            ConnectorAffectsActions.ResetPropertyValuesAndUpdateRoute(diagram, transactionWithContext, allowMerge, components, property, getFinder, getComponent);
        }
    }
}
