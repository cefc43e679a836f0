/*
 * Declares the adaptor contract. It inherits host registration from INodeWorkerBase and adds three
 * batch operations that share the same three Guids, a BatchRef and a millisecond timeout, and each
 * returns a BatchStatus.
 */
using NationalInstruments.TDM.Processing.MessageLibrary.MessageObjects;
using System;

namespace NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface
{
    public interface INodeWorkerAdaptor : INodeWorkerBase
    {
        BatchStatus InitBatch(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, int timeOutInMs);
        /// <summary>
        /// Only RunJob also takes a JobRef and an IProcessingEnvironment that exposes job and temp
        /// paths.
        /// </summary>
        BatchStatus RunJob(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, JobRef jobData, IProcessingEnvironment processingEnvironment, int timeOutInMs);
        BatchStatus DeinitBatch(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, int timeOutInMs);
        string AdaptorType { get; }
        void FreeResources();
    }
}
