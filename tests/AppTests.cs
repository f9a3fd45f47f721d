/*
 * Drives the app's start page through the stub frame and checks four things: what the jump list
 * shows after each picker choice, which picture each image carries, whether tapping an image opens
 * its picker, and when RootVisual gets set. Start navigates a fresh App's frame to MainPage and
 * hands back the page the frame created. Shown flattens the jump list's groups into one "key:
 * titles" string per group. With no group descriptor, the single group's key is null, so the line
 * starts with ": ". Each test builds its own App, whose constructor makes it Application.Current,
 * and the frame finds the page class through that.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace DataOperations.Tests
{
    // Tests of one class run one at a time, so they never share Application.Current.
    public class AppTests
    {
        /// <summary>
        /// Every movie as the data file lists it, upper-cased, in one null-key group; the start
        /// page and any cleared sort, filter or group come back to this line.
        /// </summary>
        const string AllInFileOrder = ": THE SHAWSHANK REDEMPTION, INCEPTION, THE KING'S SPEECH, THE HANGOVER, GLADIATOR, THE DARK KNIGHT RISES";

        /// <summary>
        /// The stub frame navigates synchronously, so Content already holds the new MainPage when
        /// Navigate returns.
        /// </summary>
        static MainPage Start(App app)
        {
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return (MainPage)app.RootFrame.Content;
        }

        static string[] Shown(MainPage page)
        {
            // Groups arrive ordered by key; within a group, titles follow the sort descriptors, or
            // file order when there are none, because Compare then returns 0 and OrderBy keeps
            // input order.
            return page.RadJumpList1.Groups
                .Select(group => group.Key + ": " + string.Join(", ", group.Cast<Movie>().Select(movie => movie.Title))).ToArray();
        }

        [Fact]
        public void StartShowsTheMoviesOfTheFile()
        {
            Assert.Equal(new[] { AllInFileOrder }, Shown(Start(new App())));
        }

        [Fact]
        public void SortOrdersByThePickedPropertyAndNoneLeavesFileOrder()
        {
            MainPage page = Start(new App());

            // Index 1 picks "Year" and index 3 "Duration" from the picker's items; -1 clears the
            // selection, after which the list is back in file order.
            page.SortListPicker.SelectedIndex = 1;
            Assert.Equal(new[] { ": THE SHAWSHANK REDEMPTION, GLADIATOR, THE HANGOVER, INCEPTION, THE KING'S SPEECH, THE DARK KNIGHT RISES" }, Shown(page));

            page.SortListPicker.SelectedIndex = 3;
            Assert.Equal(new[] { ": THE HANGOVER, THE KING'S SPEECH, THE SHAWSHANK REDEMPTION, INCEPTION, THE DARK KNIGHT RISES, GLADIATOR" }, Shown(page));

            page.SortListPicker.SelectedIndex = -1;
            Assert.Equal(new[] { AllInFileOrder }, Shown(page));
        }

        [Fact]
        public void FilterKeepsYearsAfter2009OrRatingsAbove45()
        {
            // A phone whose region writes decimals with a comma.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            MainPage page = Start(new App());

            // Item 1 is "After 2009"; item 2, "Rated above 4.5", replaces it rather than adding to
            // it, as THE SHAWSHANK REDEMPTION reappears at item 2 although item 1 dropped it.
            page.FilterListPicker.SelectedIndex = 1;
            Assert.Equal(new[] { ": INCEPTION, THE KING'S SPEECH, THE DARK KNIGHT RISES" }, Shown(page));
            // The image shows filter.png while a filter is set and goes back to no-filter.png at
            // item 0.
            Assert.Equal("Images/filter.png", page.FilterImage.Source.UriSource.OriginalString);

            page.FilterListPicker.SelectedIndex = 2;
            Assert.Equal(new[] { ": THE SHAWSHANK REDEMPTION, THE KING'S SPEECH" }, Shown(page));

            page.FilterListPicker.SelectedIndex = 0;
            Assert.Equal(new[] { AllInFileOrder }, Shown(page));
            Assert.Equal("Images/no-filter.png", page.FilterImage.Source.UriSource.OriginalString);
        }

        [Fact]
        public void GroupShowsAGroupPerGenreAndItemZeroNone()
        {
            MainPage page = Start(new App());

            // Genre keys come out in order Action, Comedy, Drama, with titles in file order inside
            // each group; item 0 removes grouping, so one null-key group returns.
            page.GroupListPicker.SelectedIndex = 1;
            Assert.Equal(new[] { "Action: INCEPTION, GLADIATOR, THE DARK KNIGHT RISES", "Comedy: THE HANGOVER",
                "Drama: THE SHAWSHANK REDEMPTION, THE KING'S SPEECH" }, Shown(page));
            Assert.Equal("Images/groupped.png", page.GroupImage.Source.UriSource.OriginalString);

            page.GroupListPicker.SelectedIndex = 0;
            Assert.Equal(new[] { AllInFileOrder }, Shown(page));
            Assert.Equal("Images/ungroupped.png", page.GroupImage.Source.UriSource.OriginalString);
        }

        [Fact]
        public void TappingAnImageOpensItsPicker()
        {
            MainPage page = Start(new App());

            // Each tap goes to that image's MouseLeftButtonDown handler, and each picker must end
            // up expanded on its own.
            page.SortImage.RaiseMouseLeftButtonDown();
            page.FilterImage.RaiseMouseLeftButtonDown();
            page.GroupImage.RaiseMouseLeftButtonDown();

            Assert.True(page.SortListPicker.IsExpanded);
            Assert.True(page.FilterListPicker.IsExpanded);
            Assert.True(page.GroupListPicker.IsExpanded);
        }

        [Fact]
        public void RootVisualIsSetOnlyOnceANavigationCompletes()
        {
            App app = new App();
            int failed = 0;
            app.RootFrame.NavigationFailed += (sender, e) => failed++;

            // A page name with no matching class makes the stub frame raise NavigationFailed once
            // and leave Content unset, so RootVisual stays null until a navigation succeeds; after
            // that it is the frame itself.
            app.RootFrame.Navigate(new Uri("/NoSuchPage.xaml", UriKind.Relative));
            Assert.Equal(1, failed);
            Assert.Null(app.RootVisual);

            Start(app);
            Assert.Same(app.RootFrame, app.RootVisual);
        }
    }
}
