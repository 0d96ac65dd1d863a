using DHI.Generic.MikeZero.DFS.dfs123;

namespace EvnoMex
{
    /// <summary>
    /// The MIKE Zero release of the loaded DFS assembly: version 17 is release 2019.
    /// </summary>
    public class DHI_Version
    {
        public int getVersionNumber()
        {
            return typeof(Dfs2File).Assembly.GetName().Version.Major + 2002;
        }

        public string getInstallError(int version)
        {
            return "This tool needs MIKE Zero " + (version + 2002) + " (version " + version + "), but MIKE Zero " + getVersionNumber() + " is installed.";
        }
    }
}
