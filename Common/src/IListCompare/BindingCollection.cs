/*
 * Adds column-header sorting to a BindingList. ApplySortCore sorts the wrapped List<T> in place by
 * one property. It records that property and the direction for the sort getters to report, then
 * raises a Reset so bound controls redraw every row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Common.IListCompare
{
    /// <summary>
    /// 可按列排序的绑定集合（DataGridView 点击列头排序）
    /// </summary>
    public class BindingCollection<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        /// <summary>
        /// The given list is wrapped, not copied, so sorting also reorders the caller's
        /// List&lt;T&gt;.
        /// </summary>
        public BindingCollection(List<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The cast relies on Items being the List<T> handed to the constructor.
            List<T> items = (List<T>)this.Items;
            items.Sort(delegate(T x, T y)
            {
                // Comparer.Default needs the property values to implement IComparable, and it
                // places nulls first in ascending order; negating the result reverses the order
                // for descending.
                int result = Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y));
                return direction == ListSortDirection.Ascending ? result : -result;
            });
            isSorted = true;
            sortProperty = prop;
            sortDirection = direction;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only the recorded state is cleared; items keep their current sorted order.
            isSorted = false;
            sortProperty = null;
        }
    }
}
