// Stand-in for the kernel32 console calls (AttachConsole, FreeConsole) that the main program uses to
// write to the console it was started from. Under Mono the process already writes to that terminal,
// so attaching succeeds at once and freeing has nothing to release.
namespace Privano.Neo.Gui
{
    internal static class Win32
    {
        public static bool AttachConsole(uint processId)
        {
            return true;
        }

        public static bool FreeConsole()
        {
            return true;
        }
    }
}
