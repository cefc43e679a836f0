/*
 * Exposes only the adaptor type string, which INodeWorkerAdaptor also declares.
 */
namespace NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface
{
    public interface INodeWorkerAdaptorMetadata
    {
        string AdaptorType { get; }
    }
}
