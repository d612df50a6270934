/*
 * Holds a COM event source for _ILinkPanelEvents_Event. The constructor only stores the source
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
    internal sealed partial class _ILinkPanelEvents_EventProvider : _ILinkPanelEvents_Event, IDisposable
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
            buffer[0] = 107;
            buffer[1] = 222;
            buffer[2] = 80;
            buffer[3] = 148;
            buffer[4] = 33;
            buffer[5] = 195;
            buffer[6] = 181;
            buffer[7] = 71;
            buffer[8] = 130;
            buffer[9] = 118;
            buffer[10] = 158;
            buffer[11] = 25;
            buffer[12] = 198;
            buffer[13] = 208;
            buffer[14] = 87;
            buffer[15] = 161;
            Guid guid = new Guid(buffer);
            // A failing HRESULT from this call surfaces as an exception, which leaves
            // m_ConnectionPoint unchanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _ILinkPanelEvents_EventProvider(object container)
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
