using System;
using System.Linq;
using Xunit;

namespace DataOperations.Tests
{
    // Each test starts the app as the phone does. Tests in one class run one after another,
    // so they never share Application.Current at the same time.
    public class JobTests
    {
        static MainPage Start(App app)
        {
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return (MainPage)app.RootFrame.Content;
        }

        static string[] Titles(MainPage page)
        {
            return page.RadJumpList1.Groups.SelectMany(group => group).Cast<Movie>().Select(movie => movie.Title).ToArray();
        }

        [Fact]
        public void StartShowsTheMoviesOfTheFile()
        {
            MainPage page = Start(new App());

            Assert.Equal(new[] { "THE SHAWSHANK REDEMPTION", "INCEPTION", "THE KING'S SPEECH", "THE HANGOVER",
                "GLADIATOR", "THE DARK KNIGHT RISES" }, Titles(page));
            Assert.Null(page.RadJumpList1.Groups.Single().Key);
        }
    }
}
