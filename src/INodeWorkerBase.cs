/*
 * A minimal contract for receiving the INodeWorkerAdaptorHost whose logging, upload and tag
 * methods adaptors call.
 */
namespace NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface
{
    public interface INodeWorkerBase
    {
        void RegisterHost(INodeWorkerAdaptorHost host);
    }
}
