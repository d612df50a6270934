/*
 * Border line styles for COM interop; members have no explicit values, so they count from 0 to 7
 * in declared order.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace NordeLor
{
    [Guid("790E6B49-1258-4411-B6D1-987919B6A951")]
    public enum BorderStyle
    {
        _dalrono_bs_dashed,
        _dalrono_bs_solid,
        _dalrono_bs_dotted,
        _dalrono_bs_double,
        _dalrono_bs_groove,
        _dalrono_bs_ridge,
        _dalrono_bs_inset,
        _dalrono_bs_outset
    }
}
