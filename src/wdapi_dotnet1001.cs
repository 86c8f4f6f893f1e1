using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    #region Miscellaneous

    public enum TRANSFER_OPTIONS
    {
        /// <summary>
        /// Each option is a separate bit, so several can be ORed into one transfer.
        /// </summary>
        USB_BULK_INT_URB_SIZE_OVERRIDE_128K = 0x100,
        USB_ISOCH_NOASAP = 0x80,
        USB_ABORT_PIPE = 0x40,
        USB_ISOCH_FULL_PACKETS_ONLY = 0x20
    }

    public enum WDU_DIR : int
    {
        WDU_DIR_IN = 1,
        WDU_DIR_OUT = 2,
        WDU_DIR_IN_OUT = WDU_DIR_IN | WDU_DIR_OUT
    }

    public enum WDU_SELECTIVE_SUSPEND_OPTIONS : int
    {
        WDU_SELECTIVE_SUSPEND_SUBMIT = 1,
        WDU_SELECTIVE_SUSPEND_CANCEL = 2
    }

    public enum WDU_WAKEUP_OPTIONS : int
    {
        WDU_WAKEUP_ENABLE = 1,
        WDU_WAKEUP_DISABLE = 2
    }

    public enum USB_PIPE_TYPE : int
    {
        /// <summary>
        /// These numbers match the transfer-type field of a standard USB endpoint descriptor.
        /// </summary>
        PIPE_TYPE_CONTROL = 0,
        PIPE_TYPE_ISOCHRONOUS = 1,
        PIPE_TYPE_BULK = 2,
        PIPE_TYPE_INTERRUPT = 3
    }

    public enum PCMCIA_OPTIONS
    {
        /// <summary>
        /// The length values give fixed buffer sizes in characters or bytes for PCMCIA strings.
        /// WD_PCMCIA_CARDS, WD_PCMCIA_MAX_SOCKET and WD_PCMCIA_MAX_FUNCTION are array bounds.
        /// </summary>
        WD_PCMCIA_PRODUCTNAME_LEN = 48,
        WD_PCMCIA_MANUFACTURER_LEN = 48,
        WD_PCMCIA_VERSION_LEN = 4,
        WD_PCMCIA_CARDS = 8,
        WD_PCMCIA_MAX_SOCKET = 2,
        WD_PCMCIA_MAX_FUNCTION = 2
    }

    public enum PCI_CFG_REG
    {
        /// <summary>
        /// These are byte offsets into the standard PCI configuration header. Some registers are 1
        /// byte, some 2 and some 4, so the width of a read must match the gap to the next offset.
        /// </summary>
        PCI_VID = 0x0,
        PCI_DID = 0x2,
        PCI_CR = 0x4,
        PCI_SR = 0x6,
        PCI_REV = 0x8,
        PCI_CCR = 0x9,
        PCI_CCSC = 0xa,
        PCI_CCBC = 0xb,
        PCI_CLSR = 0xc,
        PCI_LTR = 0xd,
        PCI_HDR = 0xe,
        PCI_BISTR = 0xf,
        /// <summary>
        /// Each BAR is a 4-byte register, so BARn lies at 0x10 + 4*n. For example, BAR5 is at 0x10
        /// + 20 = 0x24.
        /// </summary>
        PCI_BAR0 = 0x10,
        PCI_BAR1 = 0x14,
        PCI_BAR2 = 0x18,
        PCI_BAR3 = 0x1c,
        PCI_BAR4 = 0x20,
        PCI_BAR5 = 0x24,
        PCI_CIS = 0x28,
        PCI_SVID = 0x2c,
        PCI_SDID = 0x2e,
        PCI_EROM = 0x30,
        PCI_CAP = 0x34,
        PCI_ILR = 0x3C,
        PCI_IPR = 0x3D,
        PCI_MGR = 0x3E,
        PCI_MLR = 0x3F
    }

    public enum PCI_BARS : int
    {
        AD_PCI_BAR0 = 0,
        AD_PCI_BAR1 = 1,
        AD_PCI_BAR2 = 2,
        AD_PCI_BAR3 = 3,
        AD_PCI_BAR4 = 4,
        AD_PCI_BAR5 = 5,
        /// <summary>
        /// This is the count of BARs, not a BAR index. Valid indices are 0 through 5, so use it as
        /// a loop bound or an array length.
        /// </summary>
        AD_PCI_BARS = 6
    }

    public enum WD_INTERRUPT_WAIT_RESULT : int
    {
        /// <summary>
        /// A wait returns one of these. Only INTERRUPT_RECEIVED means an interrupt arrived, and the
        /// other two end the wait without one.
        /// </summary>
        INTERRUPT_RECEIVED = 0,
        INTERRUPT_STOPPED = 1,
        INTERRUPT_INTERRUPTED = 2
    }

    public enum WD_INTERRUPT_OPTIONS : int
    {
        /// <summary>
        /// These options are single bits and combine with OR.
        /// </summary>
        INTERRUPT_LEVEL_SENSITIVE = 1,
        INTERRUPT_CMD_COPY = 2,
        INTERRUPT_CE_INT_ID = 4
    }

    public enum WD_ITEM_OPTIONS : int
    {
        /// <summary>
        /// These options are single bits and combine with OR.
        /// </summary>
        WD_ITEM_DO_NOT_MAP_KERNEL = 1,
        WD_ITEM_ALLOW_CACHE = 2
    }

    public enum WD_DMA_OPTIONS : int
    {
        /// <summary>
        /// Each option except the aliases and combinations occupies its own bit, so options combine
        /// with bitwise OR.
        /// </summary>
        DMA_KERNEL_BUFFER_ALLOC = 0x1,
        DMA_KBUF_BELOW_16M = 0x2,
        DMA_LARGE_BUFFER = 0x4,
        DMA_ALLOW_CACHE = 0x8,
        DMA_KERNEL_ONLY_MAP = 0x10,
        DMA_FROM_DEVICE = 0x20,
        DMA_TO_DEVICE = 0x40,
        DMA_TO_FROM_DEVICE = DMA_FROM_DEVICE | DMA_TO_DEVICE,
        DMA_ALLOW_64BIT_ADDRESS = 0x80,
        /// <summary>
        /// Because aliases share values, Enum.ToString may print either name.
        /// </summary>
        DMA_READ_FROM_DEVICE = DMA_FROM_DEVICE,
        DMA_WRITE_TO_DEVICE = DMA_TO_DEVICE,
        /// <summary>
        /// AND the options with this mask to isolate the direction bits. For example, 0x8 | 0x40
        /// masked gives 0x40.
        /// </summary>
        DMA_DIRECTION_MASK = DMA_TO_FROM_DEVICE
    }

    public enum WD_ERROR_CODES : int
    {
        WD_STATUS_INVALID_WD_HANDLE = -1,
        WD_STATUS_SUCCESS = 0,
        /// <summary>
        /// Sequential error codes start at 0x20000000 and each following name adds 1, so
        /// WD_INVALID_HANDLE is 0x20000001 and WD_NO_DEVICE_OBJECT is 0x20000023. Inserting or
        /// reordering a line here shifts every later value.
        /// </summary>
        WD_WINDRIVER_STATUS_ERROR = WD_STATUS_SUCCESS + 0x20000000, // 0x20000000
        WD_INVALID_HANDLE = WD_WINDRIVER_STATUS_ERROR + 1,
        WD_INVALID_PIPE_NUMBER = WD_INVALID_HANDLE + 1,
        WD_READ_WRITE_CONFLICT = WD_INVALID_PIPE_NUMBER + 1,
        WD_ZERO_PACKET_SIZE = WD_READ_WRITE_CONFLICT + 1,
        WD_INSUFFICIENT_RESOURCES = WD_ZERO_PACKET_SIZE + 1,
        WD_UNKNOWN_PIPE_TYPE = WD_INSUFFICIENT_RESOURCES + 1,
        WD_SYSTEM_INTERNAL_ERROR = WD_UNKNOWN_PIPE_TYPE + 1,
        WD_DATA_MISMATCH = WD_SYSTEM_INTERNAL_ERROR + 1,
        WD_NO_LICENSE = WD_DATA_MISMATCH + 1,
        WD_NOT_IMPLEMENTED = WD_NO_LICENSE + 1,
        WD_KERPLUG_FAILURE = WD_NOT_IMPLEMENTED + 1,
        WD_FAILED_ENABLING_INTERRUPT = WD_KERPLUG_FAILURE + 1,
        WD_INTERRUPT_NOT_ENABLED = WD_FAILED_ENABLING_INTERRUPT + 1,
        WD_RESOURCE_OVERLAP = WD_INTERRUPT_NOT_ENABLED + 1,
        WD_DEVICE_NOT_FOUND = WD_RESOURCE_OVERLAP + 1,
        WD_WRONG_UNIQUE_ID = WD_DEVICE_NOT_FOUND + 1,
        WD_OPERATION_ALREADY_DONE = WD_WRONG_UNIQUE_ID + 1,
        WD_INTERFACE_DESCRIPTOR_ERROR = WD_OPERATION_ALREADY_DONE + 1,
        WD_SET_CONFIGURATION_FAILED = WD_INTERFACE_DESCRIPTOR_ERROR + 1,
        WD_CANT_OBTAIN_PDO = WD_SET_CONFIGURATION_FAILED + 1,
        WD_TIME_OUT_EXPIRED = WD_CANT_OBTAIN_PDO + 1,
        WD_IRP_CANCELED = WD_TIME_OUT_EXPIRED + 1,
        WD_FAILED_USER_MAPPING = WD_IRP_CANCELED + 1,
        WD_FAILED_KERNEL_MAPPING = WD_FAILED_USER_MAPPING + 1,
        WD_NO_RESOURCES_ON_DEVICE = WD_FAILED_KERNEL_MAPPING + 1,
        WD_NO_EVENTS = WD_NO_RESOURCES_ON_DEVICE + 1,
        WD_INVALID_PARAMETER = WD_NO_EVENTS + 1,
        WD_INCORRECT_VERSION = WD_INVALID_PARAMETER + 1,
        WD_TRY_AGAIN = WD_INCORRECT_VERSION + 1,
        WD_WINDRIVER_NOT_FOUND = WD_TRY_AGAIN + 1,
        WD_INVALID_IOCTL = WD_WINDRIVER_NOT_FOUND + 1,
        WD_OPERATION_FAILED = WD_INVALID_IOCTL + 1,
        WD_INVALID_32BIT_APP = WD_OPERATION_FAILED + 1,
        WD_TOO_MANY_HANDLES = WD_INVALID_32BIT_APP + 1, 
        WD_NO_DEVICE_OBJECT = WD_TOO_MANY_HANDLES + 1, 
        /// <summary>
        /// This has the same value as WD_STATUS_SUCCESS, so converting 0 back to a name may yield
        /// either member. Compare numeric values rather than names.
        /// </summary>
        WD_USBD_STATUS_SUCCESS = 0,
        /// <summary>
        /// The top two bits group the USBD codes: 0x40000000 marks pending, 0x80000000 marks an
        /// error, and 0xC0000000 marks a halted error. The other bits carry the specific cause.
        /// </summary>
        WD_USBD_STATUS_PENDING = 0x40000000,
        /// <summary>
        /// Values at or above 0x80000000 do not fit in a signed int, so unchecked casts store them
        /// as negative numbers with the same bit pattern.
        /// </summary>
        WD_USBD_STATUS_ERROR = unchecked((int)0x80000000),
        WD_USBD_STATUS_HALTED = unchecked((int)0xC0000000),
        WD_USBD_STATUS_CRC = unchecked((int)0xC0000001),
        WD_USBD_STATUS_BTSTUFF = unchecked((int)0xC0000002),
        WD_USBD_STATUS_DATA_TOGGLE_MISMATCH = unchecked((int)0xC0000003),
        WD_USBD_STATUS_STALL_PID = unchecked((int)0xC0000004),
        WD_USBD_STATUS_DEV_NOT_RESPONDING = unchecked((int)0xC0000005),
        WD_USBD_STATUS_PID_CHECK_FAILURE = unchecked((int)0xC0000006),
        WD_USBD_STATUS_UNEXPECTED_PID = unchecked((int)0xC0000007),
        WD_USBD_STATUS_DATA_OVERRUN = unchecked((int)0xC0000008),
        WD_USBD_STATUS_DATA_UNDERRUN = unchecked((int)0xC0000009),
        WD_USBD_STATUS_RESERVED1 = unchecked((int)0xC000000A),
        WD_USBD_STATUS_RESERVED2 = unchecked((int)0xC000000B),
        WD_USBD_STATUS_BUFFER_OVERRUN = unchecked((int)0xC000000C),
        WD_USBD_STATUS_BUFFER_UNDERRUN = unchecked((int)0xC000000D),
        WD_USBD_STATUS_NOT_ACCESSED = unchecked((int)0xC000000F),
        WD_USBD_STATUS_FIFO = unchecked((int)0xC0000010),
        WD_USBD_STATUS_XACT_ERROR = unchecked((int)0xC0000011),
        WD_USBD_STATUS_BABBLE_DETECTED = unchecked((int)0xC0000012),
        WD_USBD_STATUS_DATA_BUFFER_ERROR = unchecked((int)0xC0000013),
        WD_USBD_STATUS_CANCELED = unchecked((int)0xC0010000),
        WD_USBD_STATUS_ENDPOINT_HALTED = unchecked((int)0xC0000030),
        WD_USBD_STATUS_NO_MEMORY = unchecked((int)0x80000100),
        WD_USBD_STATUS_INVALID_URB_FUNCTION = unchecked((int)0x80000200),
        WD_USBD_STATUS_INVALID_PARAMETER = unchecked((int)0x80000300),
        WD_USBD_STATUS_ERROR_BUSY = unchecked((int)0x80000400),
        WD_USBD_STATUS_REQUEST_FAILED = unchecked((int)0x80000500),
        WD_USBD_STATUS_INVALID_PIPE_HANDLE = unchecked((int)0x80000600),
        WD_USBD_STATUS_NO_BANDWIDTH = unchecked((int)0x80000700),
        WD_USBD_STATUS_INTERNAL_HC_ERROR = unchecked((int)0x80000800),
        WD_USBD_STATUS_ERROR_SHORT_TRANSFER = unchecked((int)0x80000900),
        WD_USBD_STATUS_BAD_START_FRAME = unchecked((int)0xC0000A00),
        WD_USBD_STATUS_ISOCH_REQUEST_FAILED = unchecked((int)0xC0000B00),
        WD_USBD_STATUS_FRAME_CONTROL_OWNED = unchecked((int)0xC0000C00),
        WD_USBD_STATUS_FRAME_CONTROL_NOT_OWNED = unchecked((int)0xC0000D00),
        WD_USBD_STATUS_NOT_SUPPORTED = unchecked((int)0xC0000E00),
        WD_USBD_STATUS_INAVLID_CONFIGURATION_DESCRIPTOR = unchecked((int)0xC0000F00),
        WD_USBD_STATUS_INSUFFICIENT_RESOURCES = unchecked((int)0xC0001000),
        WD_USBD_STATUS_SET_CONFIG_FAILED = unchecked((int)0xC0002000),
        WD_USBD_STATUS_BUFFER_TOO_SMALL = unchecked((int)0xC0003000),
        WD_USBD_STATUS_INTERFACE_NOT_FOUND = unchecked((int)0xC0004000),
        WD_USBD_STATUS_INAVLID_PIPE_FLAGS = unchecked((int)0xC0005000),
        WD_USBD_STATUS_TIMEOUT = unchecked((int)0xC0006000),
        WD_USBD_STATUS_DEVICE_GONE = unchecked((int)0xC0007000),
        WD_USBD_STATUS_STATUS_NOT_MAPPED = unchecked((int)0xC0008000),
        WD_USBD_STATUS_ISO_NOT_ACCESSED_BY_HW = unchecked((int)0xC0020000),
        WD_USBD_STATUS_ISO_TD_ERROR = unchecked((int)0xC0030000),
        WD_USBD_STATUS_ISO_NA_LATE_USBPORT = unchecked((int)0xC0040000),
        WD_USBD_STATUS_ISO_NOT_ACCESSED_LATE = unchecked((int)0xC0050000)
    }

    public enum WD_TRANSFER_CMD
    {
        /// <summary>
        /// The read and write codes are not contiguous: port reads are 10-12, 16 and 20-22, 26, and
        /// memory codes are those plus 20. A range test on these values would therefore be wrong,
        /// so match each code exactly.
        /// </summary>
        RP_BYTE = 10,
        RP_WORD = 11,
        RP_DWORD = 12,
        RP_QWORD = 16,
        RP_SBYTE = 20,
        RP_SWORD = 21,
        RP_SDWORD = 22,
        RP_SQWORD = 26,
        WP_BYTE = 13,
        WP_WORD = 14,
        WP_DWORD = 15,
        WP_QWORD = 17,
        WP_SBYTE = 23,
        WP_SWORD = 24,
        WP_SDWORD = 25,
        WP_SQWORD = 27,
        RM_BYTE = 30,
        RM_WORD = 31,
        RM_DWORD = 32,
        RM_QWORD = 36,
        RM_SBYTE = 40,
        RM_SWORD = 41,
        RM_SDWORD = 42,
        RM_SQWORD = 46,
        WM_BYTE = 33,
        WM_WORD = 34,
        WM_DWORD = 35,
        WM_QWORD = 37,
        WM_SBYTE = 43,
        WM_SWORD = 44,
        WM_SDWORD = 45,
        WM_SQWORD = 47,
        /// <summary>
        /// This value and CMD_END sit below every transfer code, so neither can collide with an RP,
        /// WP, RM or WM command.
        /// </summary>
        CMD_MASK = 2,
        CMD_END = 1,
        CMD_NONE = 0 // to indicate an uninitialize TransCmd
    }

    public enum WD_PCI_SCAN_OPTIONS
    {
        /// <summary> WinDriver detects slots according to their order on the topology map, rather than sequentially
        ///  scanning the slots </summary>
        WD_PCI_SCAN_BY_TOPOLOGY = 0x1,
        /// <summary>
        /// Zero means no option bits are set, which gives the sequential slot scan.
        /// </summary>
        WD_PCI_SCAN_DEFAULT = 0
    }

    public enum PCI_ACCESS_RESULT
    {
        /// <summary>
        /// Only 0 means success, and any nonzero value is a failure reason.
        /// </summary>
        PCI_ACCESS_OK = 0,
        PCI_ACCESS_ERROR = 1,
        PCI_BAD_BUS = 2,
        PCI_BAD_SLOT = 3,
    }

    public enum PCMCIA_ACCESS_RESULT
    {
        /// <summary>
        /// Only 0 means success, but the numbering differs from PCI_ACCESS_RESULT, so do not
        /// compare values across the two enums.
        /// </summary>
        PCMCIA_ACCESS_OK = 0,
        PCMCIA_BAD_SOCKET = 1,
        PCMCIA_BAD_OFFSET = 2,
        PCMCIA_ACCESS_ERROR = 3,
    }

    public enum EVENT_STATUS
    {
        /// <summary>
        /// Only the success value is defined, so treat any other status as unrecognized.
        /// </summary>
        EVENT_STATUS_OK = 0
    }

    /// <summary> Where a PCI card sits: its bus, slot and function. </summary>
    public struct WD_PCI_SLOT
    {
        public UInt32 dwBus;
        public UInt32 dwSlot;
        public UInt32 dwFunction;
    }

    /// <summary> One resource of a card: an interrupt, a memory or I/O range, or a bus. </summary>
    public struct WD_ITEMS
    {
        public ITEM_TYPE item;
        /// <summary> WD_ITEM_OPTIONS bits, combined with OR. </summary>
        public UInt32 dwOptions;
        /// <summary> Where the resource starts: a memory or I/O address, or the interrupt's number. </summary>
        public UInt64 qwAddr;
        public UInt64 qwBytes;
        /// <summary> The PCI_BARS index of a memory or I/O range. </summary>
        public UInt32 dwBar;
    }

    public struct WD_CARD
    {
        /// <summary>
        /// This count gives how many entries of Item are in use.
        /// </summary>
        public UInt32 dwItems;
        public WD_ITEMS[] Item;
    }

    /// <summary>  Device (card) slot information. </summary>
    /// <remarks>  This structure is similar to GEO_ADDRESS for geographical addressing. </remarks>
    public struct WD_CARD_REGISTER
    {
        /// <summary>  See information in  @WD_CARD. </summary>
        public WD_CARD Card;

        /// <summary>
        /// TRUE -
        /// returned only if the device is not in use
        /// 
        /// FALSE - otherwise
        /// </summary>
        public UInt32 fCheckLockOnly;
        /// <summary>
        /// CAN'T BE USED - device handle (obsolete)
        /// </summary>
        public UInt32 hCard;

        /// <summary>  Values are 0 or @CARD_REGISTER_IN_USE  </summary>
        public UInt32 dwOptions;

        //
        // Identifiers
        //
        /// <summary>  Name of device driver </summary>
        public string cName;

        /// <summary>  Short description of device </summary>
        public string cDescription;
    }    // struct WD_CARD_REGISTER

    /// <summary>
    /// This is a class, so it is passed by reference. Copies share one pciSlot and Card.
    /// </summary>
    public class WD_PCI_CARD_INFO
    {
        public WD_PCI_SLOT pciSlot;
        public WD_CARD Card;
    }

    /// <summary> The USB ids that an event's match table names. </summary>
    public struct WDU_MATCH_TABLE
    {
        public UInt16 wVendorId;
        public UInt16 wProductId;
    }

    /// <summary>
    /// PCI, PCMCIA and USB overlay each other in WD_EVENT.U and WDC_SLOT_U, so they hold value
    /// fields only.
    /// </summary>
    public struct PCI
    {
        public WD_PCI_SLOT pciSlot;
    }

    public struct PCMCIA
    {
        public UInt32 dwSocket;
        public UInt32 dwFunction;
    }

    public struct USB
    {
        public UInt32 dwUniqueID;
    }

    public struct WD_EVENT
    {
        /// <summary>
        /// The fields below are laid out sequentially, so changing their order changes the layout
        /// any native copy relies on.
        /// </summary>
        public UInt32 handle;
        public UInt32 dwAction;
        public UInt32 dwStatus;
        public UInt32 dwEventId;
        public UInt32 dwCardType;
        public UInt32 hKernelPlugIn;
        public UInt32 dwOptions;
        /// <summary>
        /// This field uses the explicit-layout union defined below, so its size is that of the
        /// largest of Pci, Pcmcia and Usb.
        /// </summary>
        public U u;
        public UInt32 dwEventVer;
        public UInt32 dwNumMatchTables;
        /// <summary>
        /// dwNumMatchTables gives how many entries of this array are meant to be used.
        /// </summary>
        public WDU_MATCH_TABLE[] matchTables;

        /// <summary>
        /// All three members start at offset 0 and overlay the same storage. Writing one overwrites
        /// the others, so read only the member that matches the event being handled.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 8)]
        public struct U
        {
            [FieldOffset(0)]
            public PCI Pci;
            [FieldOffset(0)]
            public PCMCIA Pcmcia;
            [FieldOffset(0)]
            public USB Usb;
        }
    }

    /// <summary> Use WD_EVENT_OPTION to indicate how an event should be handled by the driver. </summary>
    public enum WD_EVENT_OPTION
    {
        /// <summary> An application using the PCMCIA API must set this flag when it registers a device's power management events.  
        /// This is unrelated to KP_PCMCIA_ACCEPT_CONTROL. </summary>
        WD_ACKNOWLEDGE = 0x01,
        /// <summary> Setting this flag instructs the current driver
        /// to take control of the device's power management events. </summary>
        WD_ACCEPT_CONTROL = 0x02,
    }

    public enum WD_EVENT_ACTION
    {
        /// <summary> Remove
        /// @header File:
        /// KPCI_EV.H
        /// WITH A USER MODE EVENT UNREGISTER CALL </summary>
        WD_REMOVE = 0x0002,
        /// <summary> Insert
        /// @header File:
        /// KPCI_EV.h
        /// WITH A USER MODE EVENT REGISTER CALL </summary>
        WD_INSERT = 0x0001,
        /// <summary> cPCI automatically detects a device's insertion without issuing a 
        /// user mode event register call.
        /// The KPCI_EV kernel driver does this for PCI hot-swap REenumeration
        /// @header File: KPCI_EV.c </summary>
        WD_CPCI_REENUM = 0x0008,

        /// <summary>  Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_CHANGED_D0 = 0x0010,   // full On: full power, full functionality
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_CHANGED_D1 = 0x0020,   // low power On: fully functional at low power/sleep state
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_CHANGED_D2 = 0x0040,   // low power On: partially functional at low power/sleep state
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_CHANGED_D3 = 0x0080,   // off:          device is powered off or power is removed from device

        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_SYSTEM_WORKING = 0x0100,
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_SYSTEM_SLEEPING1 = 0x0200,
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_SYSTEM_SLEEPING2 = 0x0400,
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_SYSTEM_SLEEPING3 = 0x0800,
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_SYSTEM_HIBERNATE = 0x1000,
        /// <summary> Check the PCI_POWER DDK for specific details </summary>
        WD_POWER_SYSTEM_SHUTDOWN = 0x2000
    }    //enum EVENT_ACTION

    // EVENT_HANDLER is a function that takes a pointer to WD_EVENT and to USER_DATA (e.PCI)
    /// <summary> Callback to handle events. </summary>
    /// <param name="pEvent"> Event structure for information about the event. </param>
    /// <param name="pData"> the user data passed to WDC_EventRegister in the hUserData param. </param>
    public delegate void EVENT_HANDLER_DOTNET(IntPtr pEvent, IntPtr pData);

    /// <summary> Callback for handling power management events when using 
    /// WDC_EventRegister().</summary>
    /// <param name="hDevice">pointer to the device handle received by WDC_PciDeviceOpen(),
    ///  WDC_UsbDeviceInit(), WDC_PcmciaDeviceOpen()</param>
    /// <param name="dwPowerState">specific power event indicated by that stpecific bit being set</param>
    /// <param name="pUserData">the user data passed to WDC_EventRegister in the hUserData param</param>
    /// <remarks>used by kerpci_events</remarks>
    public delegate Boolean D_WDU_POWER_CHANGE_CALLBCAK(IntPtr hDevice, Int32 dwPowerState, IntPtr pUserData);

    /// <summary> callback with pData being WD_USB_PLUG_AND_PLAY_DATA </summary>
    /// <remarks> used by wdu_dotnet_api </remarks>
    public delegate void INT_HANDLER(IntPtr pData);                           

    /// <summary> specify what type of component is associated with a meta-item </summary>
    /// <remarks> used via WD_ITEMS wd_card C structure </remarks>
    public enum ITEM_TYPE
    {
        /// <summary>
        /// The value 4 is unused, so ITEM_BUS is 5 rather than 4.
        /// </summary>
        ITEM_NONE = 0,       //no meta-item.
        ITEM_INTERRUPT = 1,  //the meta-item is an interrupt.
        ITEM_MEMORY = 2,     //the meta-item is a memory component.
        ITEM_IO = 3,         //the meta-item is an I/O component.
        ITEM_BUS = 5         //the meta-item is a bus component.
    }

    /// <summary> specifies available and supported bus types </summary>
    /// <remarks> used by _WDC_DEVICE struct : pAddrDesc.dwBusType, </remarks>
    public enum WD_BUS_TYPE
    {
        /// <summary> unknown bus </summary>
        WD_BUS_UNKNOWN = 0, 
        /// <summary> ISA bus </summary>
        WD_BUS_ISA = 1, 
        /// <summary> EISA bus </summary>
        WD_BUS_EISA = 2, 
        /// <summary> PCI bus </summary>
        WD_BUS_PCI = 5, 
        /// <summary> PCMCIA bus </summary>
        WD_BUS_PCMCIA = 8, 
        /// <summary> USB bus </summary>
        WD_BUS_USB = -2 
    }

    /// <summary> WD_DMA contains direction information for DMA </summary>
    /// <remarks> related to _WDC_DEVICE </remarks>
    public enum WDC_DIRECTION
    {
        /// <summary> transfer to the Kernel </summary>
        WDC_WRITE = 0,
        /// <summary> transfer from the Kernel </summary>
        WDC_READ,
        /// <summary> transfer both from and to the kernle at the same time </summary>
        WDC_READ_WRITE
    };

    /// <summary> specifies valid sizes for an address/address range in bytes </summary>
    /// <remarks> used by WDC_DEVICE via WDC_ADDR_DESC</remarks>
    public enum WDC_ADDR_MODE
    {
        /// <summary>
        /// Each value equals the access width in bytes, so it can be used directly as a size or
        /// stride. For example, WDC_MODE_32 gives 4 bytes.
        /// </summary>
        WDC_MODE_8 = 1,
        WDC_MODE_16 = 2,
        WDC_MODE_32 = 4,
        WDC_MODE_64 = 8
    };

    /// <summary> specifies direction of transfer over a sleep operation </summary>
    public enum WDC_SLEEP_OPTIONS
    {
        /// <summary> no further transfers are available over the specific interval </summary>
        WDC_SLEEP_BUSY,
        /// <summary> other transfer types can occur over the specific interval</summary>
        WDC_SLEEP_NON_BUSY
    };

    /// <summary> address transfer mode options </summary>
    /// <remarks> used by WDC_ADDR_RD* , WDC_ADDR_WR* </remarks>
    public enum WDC_ADDR_RW_OPTIONS
    {
        WDC_ADDR_RW_DEFAULT = 0,
        /// <summary>
        /// This flag occupies bit 2 (value 4) and is combined with other options by OR. When it is
        /// absent, the default value 0 applies.
        /// </summary>
        WDC_ADDR_RW_NO_AUTOINC = (1 << 2)
    };

    /// <summary> The device's two ids: vendor and device (or maker and card, or vendor and product). </summary>
    public struct WDC_ID_U
    {
        public UInt32 dwVendorId;
        public UInt32 dwDeviceId;
    }

    /// <summary>
    /// Where the device sits. As in WD_EVENT.U, all three members overlay the same storage.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct WDC_SLOT_U
    {
        [FieldOffset(0)]
        public PCI Pci;
        [FieldOffset(0)]
        public PCMCIA Pcmcia;
        [FieldOffset(0)]
        public USB Usb;
    }

    /// <summary> One address space of a device. </summary>
    public struct WDC_ADDR_DESC
    {
        /// <summary> The space's index, a PCI_BARS value on PCI. </summary>
        public UInt32 dwAddrSpace;
        /// <summary> TRUE for memory (RM/WM commands), FALSE for I/O (RP/WP commands). </summary>
        public UInt32 fIsMemory;
        public WD_BUS_TYPE dwBusType;
        public WDC_ADDR_MODE dwAddrMode;
        public UInt64 qwAddr;
        public UInt64 qwBytes;
    }

    public struct WD_KERNEL_PLUGIN
    {
        public UInt32 hKernelPlugIn;
        /// <summary>  Name of kernel plug-in driver </summary>
        public string cDriverName;
    }

    public struct WD_INTERRUPT
    {
        public UInt32 hInterrupt;
        /// <summary> WD_INTERRUPT_OPTIONS bits, combined with OR. </summary>
        public UInt32 dwOptions;
        /// <summary> The transfer commands run at each interrupt, pinned by WDC_DEVICE.hIntCmdsPin. </summary>
        public IntPtr Cmd;
        /// <summary> This count gives how many commands Cmd holds. </summary>
        public UInt32 dwCmds;
    }

    /// <summary>
    /// This is a class, so all holders of one instance see the same handles and address
    /// descriptors.
    /// </summary>
    public class WDC_DEVICE
    {
        public WDC_ID_U id;
        public WDC_SLOT_U slot;
        /// <summary>
        /// This count gives how many entries of pAddrDesc are in use.
        /// </summary>
        public UInt32 dwNumAddrSpaces;
        public WDC_ADDR_DESC[] pAddrDesc;
        public WD_CARD_REGISTER cardReg;
        public WD_KERNEL_PLUGIN kerPlug;
        public WD_INTERRUPT Int;
        public IntPtr hIntThread;
        public WD_EVENT Event;
        public IntPtr hEvent;
        public IntPtr hDev;
        protected internal IntPtr pWrapData;
        /// <summary>
        /// A GCHandle stays allocated, and keeps its target from being collected, until Free is
        /// called on it. It must be released when interrupts are torn down.
        /// </summary>
        protected internal GCHandle hIntCmdsPin;
    }

    #endregion
}
