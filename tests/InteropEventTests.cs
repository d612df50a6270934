/*
 * Reaches the COM event providers the way the runtime does, through the ComEventInterface
 * attribute on each _Event interface, and builds each provider over a Container. Container is both
 * the connection-point container and its only connection point. It records the interface asked for
 * and keeps advised sinks by cookie. A test can then raise an event by calling the sink interface
 * directly, as the native side would, and check that a removed handler no longer hears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using GalvoMex;
using NordeLor;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The interop event providers, reached as the runtime reaches them (the _Event interface's
    /// ComEventInterface attribute), against a connection-point container standing for the native component's.
    /// </summary>
    public class InteropEventTests
    {
        class Container : IConnectionPointContainer, IConnectionPoint
        {
            /// <summary>
            /// Cookies start at 1 and rise per Advise, so every sink gets a distinct key and
            /// Dictionary.Add never meets a duplicate.
            /// </summary>
            int _nextCookie = 1;

            /// <summary>
            /// The interface id from the latest FindConnectionPoint; tests compare it with the sink
            /// interface's GUID.
            /// </summary>
            public Guid Requested;

            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

            /// <summary>
            /// Answers every interface id with itself, so the assert on Requested is what checks
            /// the id.
            /// </summary>
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                Requested = riid;
                ppCP = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = _nextCookie++;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                // Remove is false for a cookie that was never advised or is already removed,
                // failing the test.
                Assert.True(Sinks.Remove(dwCookie));
            }

            /// <summary>
            /// A provider calling any of these four throws NotSupportedException and fails the
            /// test.
            /// </summary>
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

            public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
        }

        static TEvents Provider<TEvents>(Container container)
        {
            // Exactly one attribute is expected; its EventProvider type is built with the
            // container as its sole constructor argument.
            var joined = (ComEventInterfaceAttribute)typeof(TEvents).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false).Single();
            return (TEvents)Activator.CreateInstance(joined.EventProvider, container);
        }

        [Fact]
        public void TheImportEnginesProgressReachesEachHandlerUntilItIsRemoved()
        {
            var container = new Container();
            var events = Provider<_IImportEngineEvents_Event>(container);
            var seen = new List<string>();
            _IImportEngineEvents_ProgressEventEventHandler first = progress => seen.Add("first " + progress);
            _IImportEngineEvents_ProgressEventEventHandler second = progress => seen.Add("second " + progress);

            events.ProgressEvent += first;
            // The first added handler makes the provider ask for the sink interface's connection
            // point.
            Assert.Equal(typeof(_IImportEngineEvents).GUID, container.Requested);
            events.ProgressEvent += second;
            // Raises the event through every advised sink, as the native component would.
            foreach (_IImportEngineEvents sink in container.Sinks.Values)
            {
                sink.ProgressEvent(0.5);
            }
            Assert.Equal(new[] { "first 0.5", "second 0.5" }, seen);

            events.ProgressEvent -= first;
            seen.Clear();
            ((_IImportEngineEvents)container.Sinks.Values.Single()).ProgressEvent(1);
            Assert.Equal(new[] { "second 1" }, seen);
        }

        [Fact]
        public void TheWorkflowsInfoImageClickReachesEachHandlerUntilItIsRemoved()
        {
            var container = new Container();
            var events = Provider<_IWorkflowEvents_Event>(container);
            var seen = new List<string>();
            _IWorkflowEvents_InfoImageClickEventHandler first = item => seen.Add("first");
            _IWorkflowEvents_InfoImageClickEventHandler second = item => seen.Add("second");

            events.InfoImageClick += first;
            Assert.Equal(typeof(_IWorkflowEvents).GUID, container.Requested);
            events.InfoImageClick += second;
            events.InfoImageClick -= first;

            ((_IWorkflowEvents)container.Sinks.Values.Single()).InfoImageClick(null);
            Assert.Equal(new[] { "second" }, seen);
        }
    }
}
