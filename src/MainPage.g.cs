using System;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Telerik.Windows.Controls;

namespace DataOperations
{
    /// <summary>
    /// What MainPage.xaml declares: an image beside each picker, the three pickers, and the jump list,
    /// whose ItemsSource follows the page's DataContext as ItemsSource="{Binding}" does.
    /// </summary>
    public partial class MainPage
    {
        internal Image SortImage;
        internal ListPicker SortListPicker;
        internal Image FilterImage;
        internal ListPicker FilterListPicker;
        internal Image GroupImage;
        internal ListPicker GroupListPicker;
        internal RadJumpList RadJumpList1;

        private void InitializeComponent()
        {
            SortImage = NewImage("Images/sort.png", SortImage_MouseLeftButtonDown);
            // The picked text names the Movie property to sort by.
            SortListPicker = new ListPicker { Items = { "Title", "Year", "Rating", "Duration" } };
            SortListPicker.SelectionChanged += SortPicker_SelectionChanged;

            FilterImage = NewImage("Images/no-filter.png", FilterImage_MouseLeftButtonDown);
            FilterListPicker = new ListPicker { Items = { "No filter", "After 2009", "Rated above 4.5" } };
            FilterListPicker.SelectionChanged += FilterPicker_SelectionChange;

            GroupImage = NewImage("Images/ungroupped.png", GroupImage_MouseLeftButtonDown);
            // The first item means no groups; the others name the Movie property to group by.
            GroupListPicker = new ListPicker { Items = { "No groups", "Genre", "Year", "AudienceRating" } };
            GroupListPicker.SelectionChanged += GroupPicker_SelectionChange;

            RadJumpList1 = new RadJumpList();
            DataContextChanged += (sender, e) => RadJumpList1.ItemsSource = DataContext as IEnumerable;
        }

        private static Image NewImage(string source, EventHandler<MouseButtonEventArgs> tapped)
        {
            Image image = new Image { Source = new BitmapImage(new Uri(source, UriKind.Relative)) };
            image.MouseLeftButtonDown += tapped;
            return image;
        }
    }
}
