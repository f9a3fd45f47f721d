using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Xml;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Windows.Media.Imaging;

namespace DataOperations
{
    public partial class MainPage : PhoneApplicationPage
    {

        /// <summary>
        /// Runs once, before the first page is created, so Image is registered once for the Telerik
        /// interaction effect.
        /// </summary>
        static MainPage()
        {

            //Allow this effect to be used with images
            InteractionEffectManager.AllowedTypes.Add(typeof(Image));
        }
        // Constructor
        public MainPage()
        {
            InitializeComponent();
            Loaded += MainPage_Loaded;

        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The file is read from the app package by a relative path. Loaded can fire again when
            // the page is shown again, which reloads the list and replaces DataContext.
            using (XmlReader reader = XmlReader.Create("NetFlixTop50.xml"))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Movie>));
                DataContext = xmlSerializer.Deserialize(reader);
            
            }


        }
        //on selection change event
        private void SortPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing first keeps at most one sort active. SelectedIndex -1 means nothing is
            // picked, so the list is left unsorted.
            RadJumpList1.SortDescriptors.Clear();

            if (SortListPicker.SelectedIndex == -1)
                return;
            
            
            PropertySortDescriptor descriptor = new PropertySortDescriptor();
            // The picked text is used as a Movie property name, so picker items must match
            // property names. Values are compared as text; Duration pads its minutes, so
            // durations under ten hours sort by length.
            descriptor.PropertyName = SortListPicker.SelectedItem as string;
            descriptor.SortMode = ListSortMode.Ascending;

            RadJumpList1.SortDescriptors.Add(descriptor);

        }

        private void FilterPicker_SelectionChange(object sender, SelectionChangedEventArgs e)
        {

            RadJumpList1.FilterDescriptors.Clear();

            // Index 0 (the first item) and -1 both mean no filter.
            if (FilterListPicker.SelectedIndex < 1)
                FilterImage.Source = new BitmapImage(new Uri("Images/no-filter.png", UriKind.Relative));
            else
            {
                FilterImage.Source = new BitmapImage(new Uri("Images/filter.png", UriKind.Relative));

                GenericFilterDescriptor<Movie> descriptor = new GenericFilterDescriptor<Movie>(
                    
                    movie => 
                    {
                        // SelectedIndex is read each time the predicate runs. Index 1 keeps years
                        // after 2009, and any other index keeps ratings above 4.5. Both fields
                        // must parse as numbers or double.Parse throws. The rating is read with a
                        // point for decimals, as the list writes it, whatever the phone's region.
                        if (FilterListPicker.SelectedIndex == 1)
                            return double.Parse(movie.Year) > 2009;
                        else
                            return double.Parse(movie.Rating, System.Globalization.CultureInfo.InvariantCulture) > 4.5;
                       
                
                    });

                RadJumpList1.FilterDescriptors.Add(descriptor);
            }
        }

        private void GroupPicker_SelectionChange(object sender, SelectionChangedEventArgs e)
        {

            RadJumpList1.GroupDescriptors.Clear();

            // Index 0 and -1 both mean no grouping. Otherwise the picked text must name a Movie
            // property.
            if (GroupListPicker.SelectedIndex < 1)
                GroupImage.Source = new BitmapImage(new Uri("Images/ungroupped.png", UriKind.Relative));

            else
            {
                GroupImage.Source = new BitmapImage(new Uri("Images/groupped.png", UriKind.Relative));
                PropertyGroupDescriptor descriptor = new PropertyGroupDescriptor();

                descriptor.PropertyName = GroupListPicker.SelectedItem as string;
                RadJumpList1.GroupDescriptors.Add(descriptor);
            }
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FilterListPicker.IsExpanded = true;
        }

        private void GroupImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GroupListPicker.IsExpanded = true;
        }

        private void SortImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SortListPicker.IsExpanded = true;
        }

        private void FilterImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FilterListPicker.IsExpanded = true; 
        }

    }
    

}
