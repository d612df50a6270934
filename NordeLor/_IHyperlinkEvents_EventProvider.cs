/*
 * Holds a COM event source for _IHyperlinkEvents_Event. The constructor only stores the source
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
    internal sealed partial class _IHyperlinkEvents_EventProvider : _IHyperlinkEvents_Event, IDisposable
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
            buffer[0] = 91;
            buffer[1] = 118;
            buffer[2] = 77;
            buffer[3] = 98;
            buffer[4] = 9;
            buffer[5] = 39;
            buffer[6] = 238;
            buffer[7] = 75;
            buffer[8] = 162;
            buffer[9] = 81;
            buffer[10] = 133;
            buffer[11] = 232;
            buffer[12] = 74;
            buffer[13] = 68;
            buffer[14] = 230;
            buffer[15] = 143;
            Guid guid = new Guid(buffer);
            // A failing HRESULT from this call surfaces as an exception, which leaves
            // m_ConnectionPoint unchanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _IHyperlinkEvents_EventProvider(object container)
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
