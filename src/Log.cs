using System.IO;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// Log file of a run. WriteLine, Display and Close do nothing when no file is open.
    /// </summary>
    public class Log
    {
        private StreamWriter _writer;
        private string _fileName;

        /// <summary>
        /// Starts the log in path, named after fileName with the extension .log, with the title as
        /// its first line.
        /// </summary>
        public void Open(string path, string fileName, string title)
        {
            Close(false);
            _fileName = Path.Combine(path, Path.GetFileNameWithoutExtension(fileName) + ".log");
            _writer = new StreamWriter(_fileName, false);
            _writer.WriteLine(title);
        }

        public void WriteLine(string text)
        {
            if (_writer != null) _writer.WriteLine(text);
        }

        /// <summary>
        /// Shows the log in a plain window that does not block the form.
        /// </summary>
        public void Display()
        {
            if (_fileName == null) return;
            if (_writer != null) _writer.Flush();
            string text;
            using (StreamReader reader = new StreamReader(new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                text = reader.ReadToEnd();
            }
            Form view = new Form { Text = _fileName, Width = 700, Height = 500 };
            view.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text });
            view.Show();
        }

        public void Close(bool display)
        {
            if (_writer == null) return;
            _writer.Close();
            _writer = null;
            if (display) Display();
        }
    }
}
