using System.Globalization;

namespace EvnoMex
{
    public static class Math0D
    {
        /// <summary>
        /// Parses a float with the invariant culture. When it can't, value is defaultValue and the
        /// result false.
        /// </summary>
        public static bool TryParse(string text, float defaultValue, ref float value)
        {
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return true;
            value = defaultValue;
            return false;
        }
    }
}
