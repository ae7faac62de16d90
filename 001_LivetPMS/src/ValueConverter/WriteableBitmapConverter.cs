/*
 * Holds two one-way converters. TimeConverterNowAdd_string adds a count of minutes to the current
 * time and formats the result according to SettingViewDateTimeMode. WinFormBitmapConverter turns a
 * System.Drawing.Bitmap into a frozen WPF WriteableBitmap by round-tripping it through an
 * in-memory BMP stream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace LivetPMS.ValueConverter
{
    [ValueConversion(typeof(uint), typeof(uint))]
    public sealed class TimeConverterNowAdd_string : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                // Null returns the integer 0 rather than a formatted string.
                return 0;
            }

            // The value must be convertible to long; it is then narrowed to int minutes.
            int Time = (int)((long)System.Convert.ChangeType(value, typeof(long)));

            DateTime DT = DateTime.Now;
            if (Properties.Settings.Default.SettingViewDateTimeMode == 0)
            {
                // Mode 0 shows the clock time of day only. The current time of day is added in
                // minutes, so at 22:30 with 150 minutes the total is 1350 + 150 = 1500, which
                // gives 1 day 01:00 and the text "+ 1 DAY\n01:00".
                Time += DT.Minute;
                Time += (DT.Hour * 60);

                TimeSpan ts = TimeSpan.FromMinutes(Time);
                if (ts.Days > 0)
                    return "+ " + ts.Days.ToString() + " DAY\n" + ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00");
                else
                    return ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00");
            }
            else if (Properties.Settings.Default.SettingViewDateTimeMode == 1)
            {
                // Mode 1 adds the minutes to the full current date and time and formats the result
                // with the current culture's short date and time patterns.
                DT = DT.AddMinutes(Time);
                return DT.ToShortDateString() + "\n" + DT.ToShortTimeString();
            }

            // Any other mode value gives the literal text "Error".
            return "Error";
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return 0;
        }
    }

    class WinFormBitmapConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var bitmap = value as Bitmap;
            if (bitmap == null) return null;

            try
            {
                using (var vStream = new MemoryStream())
                using (var vCopy = new Bitmap(bitmap))
                {
                    // BMP encoding keeps the pixels without lossy compression before WPF decodes
                    // them.
                    vCopy.Save(vStream, ImageFormat.Bmp);
                    // Rewinding the stream is required because Save leaves the position at the end
                    // and the decoder reads from the current position.
                    vStream.Seek(0, SeekOrigin.Begin);

                    return CreateBitmapSourceFromBitmap(vStream);
                }
            }
            catch (Exception)
            {
                // Any failure in copying, encoding or decoding produces null, so the bound image
                // shows nothing instead of throwing into the binding.
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 从指定的数据流{<see cref="Stream"/>}创建{<see cref="BitmapSource"/>}
        /// </summary>
        /// <param name="stream">位图数据流</param>
        /// <returns></returns>
        private static BitmapSource CreateBitmapSourceFromBitmap(Stream stream)
        {
            // With OnLoad the pixels are read immediately, so the using blocks can dispose the
            // stream once this method returns.
            BitmapDecoder vDecoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            // Single throws unless the decoded BMP has exactly one frame.
            BitmapFrame vSource = vDecoder.Frames.Single();
            WriteableBitmap vImage = new WriteableBitmap(vSource);
            // Freezing makes the bitmap read-only, so it can be used from threads other than the
            // one that created it.
            vImage.Freeze();

            return vImage;
        }
    }
}
