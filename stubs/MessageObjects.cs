// Stand-in for the message library's message objects, so that this library builds here;
// on a real host the real message library assembly replaces it.
namespace NationalInstruments.TDM.Processing.MessageLibrary.MessageObjects
{
    /// <summary>
    /// What a batch step returns.
    /// </summary>
    public class BatchStatus
    {
    }

    /// <summary>
    /// The batch being run.
    /// </summary>
    public class BatchRef
    {
    }

    /// <summary>
    /// The job being run.
    /// </summary>
    public class JobRef
    {
    }
}
