/*
 * Holds one movie read by XmlSerializer, which sets the public read-write properties from the XML
 * and skips Ranking and Bitmap. Some getters change the stored value the first time they are read.
 * Title is upper-cased and Duration is rewritten from seconds, and each keeps a flag so this
 * happens only once. Bitmap decodes Base64Image into an image on first read and keeps it. Summary
 * joins rating, year and the formatted duration.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Media.Imaging;
using System.IO;

namespace DataOperations
{
    public class Movie
    {
        [System.Xml.Serialization.XmlIgnore]
        public int Ranking { get; set; }
        string movieTitle;
        string movieRating;
        string movieGenre;
        string audienceRating; 
        string cast;
        string director;
        string year;
        string duration;
        string base64Image;

        /// <summary>
        /// This holds the decoded image. It stays null while base64Image is null or empty, so every
        /// read of Bitmap tries again.
        /// </summary>
        BitmapImage bitmap;
        /// <summary>
        /// This is set once Duration has rewritten its text or kept "N/A". The setter does not
        /// clear it, so a value set later is returned as set.
        /// </summary>
        bool durationFormatted;
        bool titleFormatted;

        //Exclude a property from serialization -
        [System.Xml.Serialization.XmlIgnore]
        public BitmapImage Bitmap
        {
            get 
            {
                // Decoding happens only on a read that finds no image yet. A Base64Image set after
                // the first decode does not replace the kept image.
                if (null == bitmap && !String.IsNullOrEmpty(base64Image))
                {
                    // FromBase64String throws a FormatException if the text is not valid Base64.
                    byte[] bytes = System.Convert.FromBase64String(base64Image);
                  
                       bitmap = new BitmapImage();
                       bitmap.SetSource(new System.IO.MemoryStream(bytes));
                }

                return bitmap; 
            }
            
        }

        public String Duration
        {
            get 
            { 
                if (!durationFormatted)
                {
                    // "N/A" is returned unchanged. Any other value must be whole seconds or
                    // int.Parse throws; for example 7380 becomes "2h 03min". The minutes have two
                    // digits so that, as text, durations under ten hours sort by length.
                    if (duration != "N/A")
                    {
                        var timeSpan = TimeSpan.FromSeconds(int.Parse(duration));
                        duration = String.Format("{0}h {1:00}min", timeSpan.Hours, timeSpan.Minutes);
                        durationFormatted = true;
                    }
                    else
                    {
                        durationFormatted = true;
                    }
                }
                return duration; 
            }
            set { duration = value; }
        }

        public String Year
        {
            get { return year; }
            set { year = value; }
        }

        public String Title
        {
            set { movieTitle = value; }
            get 
            {
                if (!titleFormatted)
                {
                    // This upper-cases in place on the first read, and a null title throws here. A
                    // title set after that read comes back as set, not upper-cased.
                    movieTitle = movieTitle.ToUpper();
                    titleFormatted = true;
                }

                return movieTitle; 
                    
            }




        }

        public string Rating
        {
            get { return movieRating; }
            set { movieRating = value; }
        }

        public string AudienceRating
        {
            get { return audienceRating; }
            set { audienceRating = value; }
        }

        public string Genre
        {
            get { return movieGenre; }
            set { movieGenre = value; }
        }

        public string Cast
        {
            get { return cast; }
            set { cast = value;}
        }

        public string Director
        {

            get { return director; }
            set { director = value; }
        }

        public string Base64Image { 
            
            get { return base64Image;}
            set { base64Image = value; }
        }

        //working with derived getter properties
        public string Summary
        {
            // Reading Duration here formats it too. For example, rating 4.6, year 2010 and 7380
            // seconds give "4.6 - 2010 - 2h 03min " with a trailing space.
            get { return string.Format("{0} - {1} - {2} ", this.Rating, this.Year, this.Duration); }
        }
    }
}
