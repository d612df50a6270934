using System;
using System.Runtime.InteropServices;
using System.Security;

namespace NordeLor
{
    [Guid("56F805CC-F515-40CD-87C7-F4C386E455B4")]
    public enum BorderType
    {
        /// <summary>
        /// Values are explicit and must keep matching the numbers the COM library uses.
        /// _dalrono_bt_none is 0, which is also the default of an unset field.
        /// </summary>
        _dalrono_bt_none = 0,
        _dalrono_bt_3dOut = 1,
        _dalrono_bt_3dIn = 2,
        _dalrono_bt_Shadow = 3,
        _dalrono_bt_Plain = 4,
        _dalrono_bt_EtchedIn = 5,
        _dalrono_bt_EtchedOut = 6,
        _dalrono_bt_FrameIn = 7,
        _dalrono_bt_Out = 8,
        _dalrono_bt_Bevel = 9
    }
}
