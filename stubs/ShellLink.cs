// Stand-in for the Windows shell link (the COM IShellLink object behind a .lnk shortcut).
// There is no Windows shell here, so Save writes the link as a small text file at the given path:
// the target on the first line, the description on the second, then the display mode.
using System;
using System.IO;

namespace Privano.Neo
{
    public class ShellLink : IDisposable
    {
        public enum ShellLinkDisplayMode
        {
            Normal = 1
        }

        public string Description { get; set; }

        public string TargetPath { get; set; }

        public ShellLinkDisplayMode DisplayMode { get; set; }

        public void Save(string path)
        {
            File.WriteAllLines(path, new string[] { TargetPath, Description, DisplayMode.ToString() });
        }

        public void Dispose()
        {
        }
    }
}
