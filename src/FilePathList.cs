using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// The folders offered in the form's path lists.
    /// </summary>
    public class FilePathList
    {
        private readonly List<string> _paths = new List<string>();
        // Pixel width of the longest folder, 0 while the list is empty.
        public int maxWidth;

        /// <summary>
        /// Adds the folder once, case ignored; null or empty adds nothing. Returns the list.
        /// </summary>
        public string[] updatePathList(string path)
        {
            if (!string.IsNullOrEmpty(path) && GetIndex(path) < 0)
            {
                _paths.Add(path);
                maxWidth = Math.Max(maxWidth, TextRenderer.MeasureText(path, SystemFonts.DefaultFont).Width);
            }
            return _paths.ToArray();
        }

        public int GetIndex(string path)
        {
            return _paths.FindIndex(p => p.Equals(path, StringComparison.OrdinalIgnoreCase));
        }
    }
}
