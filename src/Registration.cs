using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace EvnoMex
{
    /// <summary>
    /// Registration of a tool: its name, this machine's network card address, the folders the form
    /// remembers, and the licence check.
    /// </summary>
    public class Registration
    {
        public string[] ToolName;
        public string MacAddress;
        public string[] FilePath;
        public bool OkFullFunctionality;

        public Registration(string toolName)
        {
            ToolName = new string[] { toolName };
            MacAddress = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0) ?? "";
            OkFullFunctionality = false;
        }

        /// <summary>
        /// Folder for the tool's own files under the user's local application data; it exists once
        /// this returns.
        /// </summary>
        public static string GetGartenixToolboxPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GartenixToolbox");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The licence check. The vendor's code check can't be had here, so no code is accepted and
        /// every run stays a trial.
        /// </summary>
        public void VerifyCodeInFile()
        {
            OkFullFunctionality = false;
        }
    }
}
