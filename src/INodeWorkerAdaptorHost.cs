/*
 * Declares the services an adaptor can call back into through its registered host. These are
 * sub-process registration, logging at four levels keyed by the three Guids, result-file upload,
 * and creating, reading and updating tags with timestamped values, each scoped to a workspace.
 */
using System;
using System.Collections.Generic;

namespace NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface
{
    public interface INodeWorkerAdaptorHost
    {
        /// <summary>
        /// Registration returns a bool, while UnRegisterSubProcess takes a parameter named as a
        /// handle rather than the id passed here.
        /// </summary>
        bool RegisterSubProcess(int subProcessId);
        void UnRegisterSubProcess(int subProcessHandle);
        void LogAdaptorInfo(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, String message);
        void LogAdaptorError(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, String message);
        void LogAdaptorWarning(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, String message);
        void LogAdaptorResult(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, String message);
        string UploadResultFile(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, string path, String properties, string dataplugin, bool disableDefaultProperties, Dictionary<string, string> internalProperties, string workspace);
        void CreateOrUpdateTag(string path, int type, String keywords, String properties, bool collectAggregates, string workspace);
        string GetTagValues(string path, string workspace);
        void UpdateTagTimestampedValue(string path, string timestampedValue, string workspace);
    }
}
