/*
 * Holds the outcome of running a user program as plain settable properties on top of the
 * ResultBaseAppli result: the program path and argument string, its exit code, and two integer
 * indexes for input and output. The constructor starts the strings empty and the numbers at zero,
 * so a fresh instance returns empty text rather than null for the path and arguments until a
 * caller sets them.
 */
using System;


namespace Privano.Neo
{
    /// <summary>
    /// User program result.
    /// </summary>
    public class ResultUserProgram : ResultBaseAppli
    {
        private string _ProgramPath;
        private string _ProgramArguments;
        private int _ProgramExitCode;
        private int _IndexOfInput;
        private int _IndexOfOutput;

        public string ProgramPath
        {
            set { _ProgramPath = value; }
            get { return _ProgramPath; } 
        }

        public string ProgramArguments 
        {
            set { _ProgramArguments = value; }
            get { return _ProgramArguments; } 
        }

        public int ProgramExitCode
        {
            set { _ProgramExitCode = value; }
            get { return _ProgramExitCode; } 
        }

        public Int32 IndexOfInput
        {
            set { _IndexOfInput = value; }
            get { return _IndexOfInput; }
        }

        public Int32 IndexOfOutput
        {
            set { _IndexOfOutput = value; }
            get { return _IndexOfOutput; }
        }

        public ResultUserProgram()
        {
            _ProgramPath = string.Empty;
            _ProgramArguments = string.Empty;
            _ProgramExitCode = 0;
            _IndexOfInput =  0;
            _IndexOfOutput = 0;
        }
    }
}
