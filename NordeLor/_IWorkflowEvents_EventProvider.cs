/*
 * Links the InfoImageClick event of a COM source to managed delegates. Each handler that is added
 * gets its own sink helper, registered with the connection point, and the returned cookie is kept
 * so that removing the handler unregisters exactly that sink. Init creates the connection point
 * and the sink list lazily on the first add. Both are dropped when the last sink is removed, so
 * the next add looks them up again. Add and remove both lock on the provider instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

using System.Runtime.InteropServices.ComTypes;

namespace NordeLor
{
    internal sealed partial class _IWorkflowEvents_EventProvider : _IWorkflowEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            byte[] buffer = new byte[16];
            buffer[0] = 55;
            buffer[1] = 77;
            buffer[2] = 186;
            buffer[3] = 23;
            buffer[4] = 219;
            buffer[5] = 75;
            buffer[6] = 86;
            buffer[7] = 66;
            buffer[8] = 142;
            buffer[9] = 187;
            buffer[10] = 161;
            buffer[11] = 111;
            buffer[12] = 51;
            buffer[13] = 167;
            buffer[14] = 241;
            buffer[15] = 28;
            Guid guid = new Guid(buffer);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event _IWorkflowEvents_InfoImageClickEventHandler InfoImageClick
        {
            add
            {
                // Locking on this serializes add and remove, which both read and replace the
                // shared connection point and list.
                Monitor.Enter(this);
                try
                {
                    // Init also creates the sink list, so after a full teardown both the
                    // connection point and the list are rebuilt here.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _IWorkflowEvents_SinkHelper sinkHelper = new _IWorkflowEvents_SinkHelper();
                    int cookie = 0;
                    // If Advise throws, the sink is never stored, and the finally block still
                    // releases the lock.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_InfoImageClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        // count is read before anything is removed. With two sinks it is 2, so
                        // removing one keeps the connection; a later removal sees 1 and tears the
                        // connection down.
                        for (int i = 0; i < count; i++)
                        {
                            _IWorkflowEvents_SinkHelper sinkHelper = (_IWorkflowEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Each call removes only the first sink whose delegate equals value. A
                            // handler added twice needs two removals, and a handler that was never
                            // added changes nothing.
                            if (sinkHelper.m_InfoImageClickDelegate != null && sinkHelper.m_InfoImageClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        public _IWorkflowEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Runs whatever Finalize this instance has through reflection, then stops the
            // collector from running it again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
