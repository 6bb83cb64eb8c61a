/*
 * Defines the DevProp and UsbProp structures with sequential, byte-packed layout for marshalling
 * to and from unmanaged code. With Pack = 1 the fields sit back to back with no padding, so the
 * field order, the field types and each SizeConst must match the native definition byte for byte.
 * Strings are copied inline as fixed character buffers.
 */
using System;
using System.Runtime.InteropServices;
using QUAVERO.Utils;
using System.Net.Sockets;

namespace QUAVERO.Dll
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DevProp
    {
        /// <summary>
        /// ByValTStr with SizeConst 65 keeps at most 64 characters plus a terminating null, and
        /// longer strings are cut off when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string address1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string address2;
        public int port;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string serialid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string location;
        /// <summary>
        /// Pack = 1 puts linksocket right after this byte. With one-byte ANSI characters that
        /// offset is 65+65+4+64+64+1 = 263.
        /// </summary>
        public byte connectedip;
        public IntPtr linksocket;
    };
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UsbProp
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]        
        public string address1; //< 用于映射的IP1
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]        
        public string address2; //< 用于映射的IP2
        public int port;        //< 用于映射的端口
        public byte UsbNumber;  //< Usb序号
        public uint idProduct;   //< 设备类型，0x4034
        public uint idVendor;    //< 设备厂商， 0x4033
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string LinkStatus; //< 设备状态，Unlink/Linked
        public byte LinkStatusType;//< 设备状态类型, 0=Unlink,1=Linked by someone,2=working

        /// <summary>
        /// Sixteen characters leave room for 15 visible ones, which is exactly the longest dotted
        /// IPv4 text, such as 255.255.255.255.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string LinkedIp; //< 当前设备连接的客户端IP

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string busid;  //< usb port ,类似1-2.1,用于设备绑定。
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string prod;        //< 产品类型描述符字符串
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string serial;      //< 产品系列号描述符字符串
        public byte rhport;        //< usb端口号
        public byte iscut;        //< 客户端是否强制断开
        /// <summary>
        /// IntPtr is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one, so the struct's total
        /// size depends on process bitness.
        /// </summary>
        public IntPtr linksocket;   //< 客户端远程线程对象,属于内核对象
    };

}
