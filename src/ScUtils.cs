using System;

namespace DL5c
{
    /// <summary>
    /// Static helpers for blank checks and for formatting elapsed times and coordinates for
    /// display.
    /// </summary>
    public class ScUtils
    {
        // Helper method to determine if a string is blank,
        // it could be nothing or just have some spaces
        public static bool isBlank(String value)
        {
            // Null is tested first so that Length and Trim are never called on a null reference;
            // whitespace-only text such as "   " counts as blank.
            return (value == null || value.Length == 0 || value.Trim().Length == 0);
        }

        // Helper method to determine if a Date is blank
        // It has values in it those certainly aren't blank
        public static bool isBlank(DateTime date)
        {
            // A DateTime is a value type and can never be null, so this overload always reports
            // not blank, even for DateTime.MinValue.
            return false;
        }

        // Helper method to determine if a string is not blank
        public static bool isNonBlank(String value)
        {
            // Same rules as isBlank, inverted: null, empty and whitespace-only text all return
            // false.
            return !isBlank(value);
        }

        // convert seconds to H:MM:SS formatted string
        public static string getTimeFromSeconds(int seconds)
        {
            // Zero and negative counts both print as "0:00:00" rather than a negative time.
            if (seconds <= 0)
                return "0:00:00";

            // Hours are not wrapped at 24, so 90000 seconds prints as "25:00:00".
            int h = seconds / 60 / 60;
            // Integer division; for 3725 seconds, h is 1 and m is 62 - 60 = 2.
            int m = seconds / 60 - h * 60;
            // The remainder after hours and minutes; for 3725 seconds, s is 3725 - 120 - 3600 = 5,
            // giving "1:02:05".
            int s = seconds - m * 60 - h * 60 * 60;

            if (s < 0)
                s = 0;

            // Hours take at least one digit with no upper limit; minutes and seconds are always
            // two digits.
            return string.Format("{0:#0}", h) + ":" + string.Format("{0:00}", m) + ":" + string.Format("{0:00}", s);
        }

        // Converts a double type latitude to an acceptable output format
        public static string convertLatDMS(double latitude)
        {
            // The whole latitude is converted to unsigned seconds of arc; the sign is kept
            // separately as N or S. For -33.5 this gives 120600 seconds.
            double latitudeSec = Math.Abs(latitude * 3600);
            // The cast applies before the division, so the seconds are truncated to a whole number
            // and then divided as integers; 120600 gives 33 degrees.
            int latitudeDeg = (int)latitudeSec / 3600;
            // The remainder keeps its fraction; 120600 % 3600 leaves 1800 seconds.
            latitudeSec = latitudeSec % 3600.0;
            // 1800 / 60 gives 30 minutes; the fraction of a second is dropped only for this count.
            int latitudeMin = (int)latitudeSec / 60;
            // Seconds left after whole minutes, including the fraction; 1800 % 60 leaves 0.0.
            latitudeSec = latitudeSec % 60.0;
            // Zero and positive values count as north; only negative values become south.
            char latDir = latitude >= 0 ? 'N' : 'S';

            // Seconds show one or two decimals, so -33.5 prints as 33°30'0.0"S.
            return string.Format("{0:D1}°{1:D1}'{2:#0.0#}\"{3}", latitudeDeg, latitudeMin, latitudeSec, latDir);
        }

        // Converts a double type longitude to an acceptable output format
        public static string convertLonDMS(double longitude)
        {
            // Same steps as convertLatDMS; for -151.25 this gives 544500 seconds of arc.
            double longitudeSec = Math.Abs(longitude * 3600);
            // 544500 / 3600 gives 151 degrees after the integer division.
            int longitudeDeg = (int)longitudeSec / 3600;
            longitudeSec = longitudeSec % 3600.0;
            // 544500 % 3600 leaves 900 seconds, which gives 15 minutes.
            int longitudeMin = (int)longitudeSec / 60;
            longitudeSec = longitudeSec % 60.0;
            // Zero and positive values count as east; only negative values become west.
            char lonDir = longitude >= 0 ? 'E' : 'W';

            // -151.25 prints as 151°15'0.0"W.
            return string.Format("{0:D1}°{1:D1}'{2:#0.0#}\"{3}", longitudeDeg, longitudeMin, longitudeSec, lonDir);
        }
    }   // Class ScUtils
}
