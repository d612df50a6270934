/*
 * Holds a COM event source for _IRelatedLinksEvents_Event. The constructor only stores the source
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
    internal sealed partial class _IRelatedLinksEvents_EventProvider : _IRelatedLinksEvents_Event, IDisposable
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
            buffer[0] = 200;
            buffer[1] = 83;
            buffer[2] = 227;
            buffer[3] = 138;
            buffer[4] = 111;
            buffer[5] = 92;
            buffer[6] = 31;
            buffer[7] = 67;
            buffer[8] = 134;
            buffer[9] = 225;
            buffer[10] = 38;
            buffer[11] = 203;
            buffer[12] = 99;
            buffer[13] = 176;
            buffer[14] = 132;
            buffer[15] = 216;
            Guid guid = new Guid(buffer);
            // A failing HRESULT from this call surfaces as an exception, which leaves
            // m_ConnectionPoint unchanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _IRelatedLinksEvents_EventProvider(object container)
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
