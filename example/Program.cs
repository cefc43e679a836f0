/*
 * Finds the worker exported under the "LineCount" adaptor type through MEF and drives it from the
 * command line. It registers a console host, calls InitBatch once, RunJob once per argument path,
 * then DeinitBatch and FreeResources. LineCountWorker logs a line count or an error for each path
 * through the registered host, and ConsoleHost prints each message with a prefix naming its kind.
 * RegisterHost comes before RunJob because RunJob logs through Host.
 */
using NationalInstruments.TDM.Processing.MessageLibrary.MessageObjects;
using NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;

// The catalog covers only this program's assembly, so only exports declared here are found.
using var container = new CompositionContainer(new AssemblyCatalog(typeof(LineCountWorker).Assembly));
// The metadata view is built from the ExportMetadata attribute, not the AdaptorType property, and
// Single throws unless exactly one export matches.
var export = container.GetExports<INodeWorkerAdaptor, INodeWorkerAdaptorMetadata>().Single(e => e.Metadata.AdaptorType == "LineCount");
Console.WriteLine(export.Metadata.AdaptorType);

// Value creates the worker on first access.
INodeWorkerAdaptor worker = export.Value;
Guid correlation = Guid.NewGuid(), env = Guid.NewGuid(), sub = Guid.NewGuid();
var batch = new BatchRef();
worker.RegisterHost(new ConsoleHost());
// The same three guids and batch go to every call, so all logged messages share them; the worker
// here ignores the timeout.
worker.InitBatch(correlation, env, sub, batch, 1000);
foreach (string path in args)
{
    // Each path gets a fresh JobRef and environment; with no arguments, only init and deinit run.
    worker.RunJob(correlation, env, sub, batch, new JobRef(), new JobEnvironment(path), 1000);
}
worker.DeinitBatch(correlation, env, sub, batch, 1000);
worker.FreeResources();

/// <summary>
/// Reports how many lines the job's file has.
/// </summary>
[Export(typeof(INodeWorkerAdaptor))]
[ExportMetadata("AdaptorType", "LineCount")]
public class LineCountWorker : NodeWorkerAdaptorBase, INodeWorkerAdaptor
{
    public string AdaptorType => "LineCount";

    public BatchStatus InitBatch(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, int timeOutInMs) => null;

    public BatchStatus RunJob(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, JobRef jobData, IProcessingEnvironment processingEnvironment, int timeOutInMs)
    {
        string path = processingEnvironment.JobPath;
        // File.Exists is false for directories, null or invalid paths, so these take the error
        // branch.
        if (File.Exists(path))
        {
            // ReadLines streams the file without loading it whole; "a\nb" and "a\nb\n" both count
            // 2 lines, and an empty file counts 0.
            Host.LogAdaptorResult(correlationGuid, envGuid, subCorrelationGuid, $"{path}: {File.ReadLines(path).Count()} lines");
        }
        else
        {
            Host.LogAdaptorError(correlationGuid, envGuid, subCorrelationGuid, $"{path}: no such file");
        }
        // No batch status is reported; the outcome goes only through the host logs.
        return null;
    }

    public BatchStatus DeinitBatch(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, int timeOutInMs) => null;

    public void FreeResources()
    {
    }
}

/// <summary>
/// Prints each message logged, with its kind.
/// </summary>
public class ConsoleHost : INodeWorkerAdaptorHost
{
    /// <summary>
    /// Sub-process registration is refused and its id ignored.
    /// </summary>
    public bool RegisterSubProcess(int subProcessId) => false;
    public void UnRegisterSubProcess(int subProcessHandle) { }
    public void LogAdaptorInfo(Guid c, Guid e, Guid s, string message) => Console.WriteLine($"Info: {message}");
    public void LogAdaptorError(Guid c, Guid e, Guid s, string message) => Console.WriteLine($"Error: {message}");
    public void LogAdaptorWarning(Guid c, Guid e, Guid s, string message) => Console.WriteLine($"Warning: {message}");
    public void LogAdaptorResult(Guid c, Guid e, Guid s, string message) => Console.WriteLine($"Result: {message}");
    /// <summary>
    /// Nothing is uploaded; null is returned.
    /// </summary>
    public string UploadResultFile(Guid c, Guid e, Guid s, string path, string properties, string dataplugin, bool disableDefaultProperties, Dictionary<string, string> internalProperties, string workspace) => null;
    public void CreateOrUpdateTag(string path, int type, string keywords, string properties, bool collectAggregates, string workspace) { }
    public string GetTagValues(string path, string workspace) => null;
    public void UpdateTagTimestampedValue(string path, string timestampedValue, string workspace) { }
}

/// <summary>
/// A job's file and the system temp folder.
/// </summary>
public record JobEnvironment(string JobPath) : IProcessingEnvironment
{
    public string TempPath => Path.GetTempPath();
}
