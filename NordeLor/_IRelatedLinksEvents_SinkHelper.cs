/*
 * Implements _IRelatedLinksEvents for COM; m_dwCookie holds an advise cookie and starts at 0 until
 * one is assigned.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace NordeLor
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRelatedLinksEvents_SinkHelper : _IRelatedLinksEvents
    {
        public int m_dwCookie;

        internal _IRelatedLinksEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
