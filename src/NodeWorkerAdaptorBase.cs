/*
 * Keeps the host passed to RegisterHost for subclasses in the protected Host property. Host stays
 * null until RegisterHost runs, and each later call replaces it.
 */
namespace NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface
{
    public class NodeWorkerAdaptorBase : INodeWorkerBase
    {
        protected INodeWorkerAdaptorHost Host { get; private set; }

        public void RegisterHost(INodeWorkerAdaptorHost host)
        {
            Host = host;
        }
    }
}
