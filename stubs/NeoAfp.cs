// Stand-in for the other programs started beside the assemblies: NeoAfp.exe, the flow runner that the
// scheduler and the main window start and wait for, and, as copies of it, NeoJxClient.exe and
// NeoZgnClient.exe (the JX and Zengin clients that the main window starts for a user's connection) and
// NeoChkConime.exe (checked at the main window's load). It runs nothing: it appends the command line it
// was given (the arguments separated by tabs, one line a run) to <its name>.args beside itself, and exits 0.
using System;
using System.IO;

namespace Privano.Neo.Stubs
{
    public static class NeoAfp
    {
        public static int Main(string[] args)
        {
            string location = typeof(NeoAfp).Assembly.Location;
            File.AppendAllText(Path.ChangeExtension(location, ".args"), string.Join("\t", args) + Environment.NewLine);
            return 0;
        }
    }
}
