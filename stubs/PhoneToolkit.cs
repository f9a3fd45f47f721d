// Stand-in for the phone toolkit's ListPicker: only the members that DataOperations uses.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Phone.Controls
{
    public class ListPicker : FrameworkElement
    {
        int selectedIndex = -1;

        public List<object> Items { get; } = new List<object>();
        public bool IsExpanded { get; set; }
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : Items[selectedIndex]; }
        }

        // Picking closes the picker; SelectionChanged is raised only when the selection changes.
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                IsExpanded = false;
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                if (SelectionChanged != null)
                    SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }
    }
}
