/*
 * A WPF value converter that turns a foul count into the path of a foul indicator image under the
 * executable's images/design/match folder, using the maximum foul count of the current match.
 */
using System;
using System.Reflection;
using System.Windows.Data;

namespace BPM2014.Converters
{
    public class FautesConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This fallback is kept when the conversion or the Match_UC._match lookup throws.
            string image = "faute_0_5.png";
            try
            {
                Int32 nb_faute = System.Convert.ToInt32(value);
                Int32 max_faute = Match_UC._match.Score.FauteMax;
                // For example, 3 fouls with FauteMax 5 give "faute_3_5.png".
                image = "faute_" + nb_faute + "_" + max_faute + ".png";
            }
            catch (Exception Ex)
            {
                Transverse.Helper.Monitoring.Exception(Ex, string.Concat(GetType(), " > ", MethodBase.GetCurrentMethod()));
            }
            // The path is built from the executing assembly's directory, so it does not depend on
            // the working directory.
            return Transverse.Helper.Utils.GetImageSourceFromString(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\" + image);
        }

        /// <summary>
        /// Reverse conversion is not supported in a meaningful way: it always returns 0.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string ville = (string)value;
            return 0;
        }

        #endregion
    }
}
