/*
 * Holds a COM event source for _IDashboardEvents_Event. The constructor only stores the source
 * cast to IConnectionPointContainer, and that cast throws InvalidCastException for any other
 * object. Init then looks up the connection point for one fixed event interface and starts an
 * empty sink list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

using System.Runtime.InteropServices.ComTypes;

namespace NordeLor
{
    internal sealed partial class _IDashboardEvents_EventProvider : _IDashboardEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // These 16 bytes form the event interface ID; Guid(byte[]) requires exactly 16 of
            // them.
            byte[] buffer = new byte[16];
            buffer[0] = 164;
            buffer[1] = 95;
            buffer[2] = 254;
            buffer[3] = 108;
            buffer[4] = 23;
            buffer[5] = 79;
            buffer[6] = 145;
            buffer[7] = 69;
            buffer[8] = 141;
            buffer[9] = 84;
            buffer[10] = 252;
            buffer[11] = 62;
            buffer[12] = 4;
            buffer[13] = 83;
            buffer[14] = 145;
            buffer[15] = 56;
            Guid guid = new Guid(buffer);
            // A failing HRESULT from this call surfaces as an exception, which leaves
            // m_ConnectionPoint unchanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _IDashboardEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Runs whatever Finalize this instance has through reflection, then SuppressFinalize
            // stops the garbage collector from running it a second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
