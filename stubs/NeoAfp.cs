// Stand-in for NeoAfp.exe, the flow runner (another program) that the scheduler and the main window
// start beside the assemblies and wait for. It runs no flow: it appends the command line it was
// given (the arguments separated by tabs, one line a run) to NeoAfp.args beside itself, and exits 0.
using System;
using System.IO;

namespace Privano.Neo.Stubs
{
    public static class NeoAfp
    {
        public static int Main(string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(NeoAfp).Assembly.Location);
            File.AppendAllText(Path.Combine(folder, "NeoAfp.args"), string.Join("\t", args) + Environment.NewLine);
            return 0;
        }
    }
}
