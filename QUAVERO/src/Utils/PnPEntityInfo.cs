/*
 * Holds the identifying fields of one Plug and Play device as a plain value type, including its
 * numeric vendor and product IDs and class GUID.
 */
using System;

namespace QUAVERO.Utils
{
    /// <summary>
    /// pnp信息数据
    /// </summary>
    public struct PnPEntityInfo
    {
        public string PNPDeviceID;
        public string Name;
        public string Description;
        public string Service;
        public string Status;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public Guid ClassGuid;
    }
}
