/*
 * Outcome or progress stage of an operation, from Success and Fail through Processing.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum ResultType
    {
        Success,
        Fail,
        Exception,
        Starting,
        Started,
        Finishing,
        Finished,
        Processing
    }
}
