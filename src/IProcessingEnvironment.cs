/*
 * Read-only job and temp path strings handed to INodeWorkerAdaptor.RunJob.
 */
using System;

namespace NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface
{
    public interface IProcessingEnvironment
    {
        String JobPath { get; }
        String TempPath { get; }
    }
}
