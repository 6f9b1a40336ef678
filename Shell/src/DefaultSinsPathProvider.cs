using System.Configuration;

namespace SoaSE_Mod_Editor.Shell
{
    /// <summary>
    /// The game's paths for Vanilla mods, which need no version context, read from the appSettings
    /// of the program's config file.
    /// </summary>
    [ExportSinsVersion(typeof(ISinsPathProvider), SinsVersion.Vanilla)]
    public class DefaultSinsPathProvider : ISinsPathProvider
    {
        public string SinsExePath
        {
            get { return ConfigurationManager.AppSettings["SinsExePath"]; }
        }

        public string SinsDevExePath
        {
            get { return ConfigurationManager.AppSettings["SinsDevExePath"]; }
        }

        public string SinsModRootFolder
        {
            get { return ConfigurationManager.AppSettings["SinsModRootFolder"]; }
        }
    }
}
