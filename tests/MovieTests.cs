/*
 * Checks Movie's display forms: a duration in seconds reads back as hours and two-digit minutes,
 * while "N/A" stays as given. Title reads upper-case, Summary joins rating, year and duration, and
 * Bitmap is built once from Base64Image and is null when that is empty.
 */
using Xunit;

namespace DataOperations.Tests
{
    public class MovieTests
    {
        [Fact]
        public void DurationTitleAndSummaryReadInDisplayForm()
        {
            Movie movie = new Movie { Title = "Inception", Year = "2010", Rating = "4.4", Duration = "7380" };

            // 7380 seconds is 7200 (2 hours) plus 180 (3 minutes), shown as 2h 03min.
            Assert.Equal("2h 03min", movie.Duration);
            Assert.Equal("INCEPTION", movie.Title);
            // Read again through Summary, the formatted duration is not parsed a second time.
            Assert.Equal("4.4 - 2010 - 2h 03min ", movie.Summary);
            Assert.Equal("N/A", new Movie { Duration = "N/A" }.Duration);
        }

        [Fact]
        public void BitmapIsDecodedOnceAndNoneWithoutImage()
        {
            Movie movie = new Movie { Base64Image = "iVBORw0KGgo=" };

            Assert.NotNull(movie.Bitmap);
            // Same instance on both reads, so the image is decoded once and kept.
            Assert.Same(movie.Bitmap, movie.Bitmap);
            Assert.Null(new Movie { Base64Image = "" }.Bitmap);
        }
    }
}
