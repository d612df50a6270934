/*
 * Sink object given to the COM connection point; it stores the advise cookie and forwards each
 * InfoImageClick call to one managed delegate.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace NordeLor
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IWorkflowEvents_SinkHelper : _IWorkflowEvents
    {
        public _IWorkflowEvents_InfoImageClickEventHandler m_InfoImageClickDelegate;

        public int m_dwCookie;

        internal _IWorkflowEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_InfoImageClickDelegate = null;
        }

        /// <summary>
        /// With no delegate set it returns without doing anything; otherwise the item goes straight
        /// to the handler.
        /// </summary>
        public void InfoImageClick(CItem item)
        {
            if (this.m_InfoImageClickDelegate == null)
            {
                return;
            }
            this.m_InfoImageClickDelegate(item);
        }
    }
}
