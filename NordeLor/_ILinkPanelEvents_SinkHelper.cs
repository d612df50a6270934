/*
 * Implements _ILinkPanelEvents for COM; m_dwCookie holds an advise cookie and starts at 0 until
 * one is assigned.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace NordeLor
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILinkPanelEvents_SinkHelper : _ILinkPanelEvents
    {
        public int m_dwCookie;

        internal _ILinkPanelEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
