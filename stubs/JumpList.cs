// Stand-in for the jump list control library: only the members that DataOperations uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public static class InteractionEffectManager
    {
        /// <summary>
        /// In this stub the list is only stored and nothing reads it, whereas the library's
        /// InteractionEffectManager applies its interaction effects to controls of the listed
        /// types.
        /// </summary>
        public static List<Type> AllowedTypes { get; } = new List<Type>();
    }

    public class RadJumpList : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }
        public List<PropertySortDescriptor> SortDescriptors { get; } = new List<PropertySortDescriptor>();
        public List<FilterDescriptor> FilterDescriptors { get; } = new List<FilterDescriptor>();
        public List<PropertyGroupDescriptor> GroupDescriptors { get; } = new List<PropertyGroupDescriptor>();

        // What the list shows, worked out from the current descriptors: the items that every filter keeps,
        // in sort order, grouped by the group descriptors' property values (a null key where none groups).
        internal IEnumerable<IGrouping<string, object>> Groups
        {
            get
            {
                return (ItemsSource ?? new object[0]).Cast<object>()
                    .Where(item => FilterDescriptors.All(filter => filter.Keeps(item)))
                    .OrderBy(item => item, Comparer<object>.Create(Compare))
                    .GroupBy(item => GroupDescriptors.Count == 0 ? null
                        : string.Join(", ", GroupDescriptors.Select(group => Value(item, group.PropertyName))))
                    .OrderBy(group => group.Key);
            }
        }

        int Compare(object first, object second)
        {
            foreach (PropertySortDescriptor sort in SortDescriptors)
            {
                int order = Comparer<object>.Default.Compare(Value(first, sort.PropertyName), Value(second, sort.PropertyName));
                if (order != 0)
                    return sort.SortMode == ListSortMode.Ascending ? order : -order;
            }
            return 0;
        }

        static object Value(object item, string propertyName)
        {
            return item.GetType().GetProperty(propertyName).GetValue(item);
        }
    }
}

namespace Telerik.Windows.Data
{
    public enum ListSortMode { Ascending, Descending }

    public class PropertySortDescriptor
    {
        public string PropertyName { get; set; }
        public ListSortMode SortMode { get; set; }
    }

    public class PropertyGroupDescriptor
    {
        public string PropertyName { get; set; }
    }

    public abstract class FilterDescriptor
    {
        internal abstract bool Keeps(object item);
    }

    public class GenericFilterDescriptor<T> : FilterDescriptor
    {
        readonly Func<T, bool> filter;

        public GenericFilterDescriptor(Func<T, bool> filter) { this.filter = filter; }

        internal override bool Keeps(object item) { return filter((T)item); }
    }
}
