using System;
using System.IO;

namespace EvnoMex
{
    /// <summary>
    /// Counts the outputs made in a session and records them in a usage file in the tool folder.
    /// </summary>
    public class UsageTracking
    {
        public int nExecutions;
        private readonly string _macAddress;
        private readonly string _toolName;
        private readonly string _folder;

        public UsageTracking(string macAddress, string toolName, string folder)
        {
            _macAddress = macAddress;
            _toolName = toolName;
            _folder = folder;
        }

        /// <summary>
        /// Appends one line: date, tool, MAC address, executions.
        /// </summary>
        public void Record()
        {
            File.AppendAllText(Path.Combine(_folder, "UsageTracking.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ", " + _toolName + ", " + _macAddress + ", " + nExecutions + Environment.NewLine);
        }
    }
}
