/*
 * Checks that a worker built on NodeWorkerAdaptorBase has no host until RegisterHost is called,
 * and that afterward its RunJob reaches that host. An NSubstitute fake records the calls so the
 * test can verify that the host got the same guids and message.
 */
using NationalInstruments.TDM.Processing.MessageLibrary.MessageObjects;
using NationalInstruments.TDM.Processing.NodeWorkerAdaptorInterface;
using NSubstitute;
using System;
using Xunit;

public class NodeWorkerAdaptorBaseTests
{
    private class Worker : NodeWorkerAdaptorBase, INodeWorkerAdaptor
    {
        /// <summary>
        /// Exposes the base's Host so the test can see it before registration.
        /// </summary>
        public INodeWorkerAdaptorHost RegisteredHost => Host;
        public string AdaptorType => "Test";
        public BatchStatus InitBatch(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, int timeOutInMs) => null;
        public BatchStatus DeinitBatch(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, int timeOutInMs) => null;
        public void FreeResources() { }

        public BatchStatus RunJob(Guid correlationGuid, Guid envGuid, Guid subCorrelationGuid, BatchRef batchData, JobRef jobData, IProcessingEnvironment processingEnvironment, int timeOutInMs)
        {
            Host.LogAdaptorInfo(correlationGuid, envGuid, subCorrelationGuid, "ran");
            return null;
        }
    }

    [Fact]
    public void RunJobLogsThroughTheRegisteredHost()
    {
        var worker = new Worker();
        Assert.Null(worker.RegisteredHost);

        var host = Substitute.For<INodeWorkerAdaptorHost>();
        Guid correlation = Guid.NewGuid(), env = Guid.NewGuid(), sub = Guid.NewGuid();
        worker.RegisterHost(host);
        // Null batch, job and environment are fine because this RunJob reads none of them.
        worker.RunJob(correlation, env, sub, null, null, null, 1000);

        // Fails if LogAdaptorInfo was called other than once or with different arguments.
        host.Received(1).LogAdaptorInfo(correlation, env, sub, "ran");
    }
}
