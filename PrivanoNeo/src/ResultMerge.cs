namespace Privano.Neo
{
    /// <summary>
    /// FileMerge or DocumentMergeControl result.
    /// </summary>
    public class ResultMerge : ResultBaseAppli
    {
        /// <summary>
        /// Constructor, default. 
        /// </summary>
        public ResultMerge()
        {
        }
    }
}
