namespace Privano.Neo
{
    /// <summary>
    /// UserProgram Error result.
    /// </summary>
    public class ResultUserProgramFault : ResultBaseBranch
    {
        /// <summary>
        /// Constructor, default. 
        /// </summary>
        public ResultUserProgramFault()
        {
        }
    }
}
