/*
 * Checks that the binding's enums and types keep the layouts native code expects. It covers
 * error-code numbering and USBD status categories, and the pairing of port and memory transfer
 * commands. It also covers BAR register offsets, address-mode byte widths, and DMA direction
 * flags. The remaining tests check that card info and devices are shared by reference, and that
 * event and slot unions overlay their members.
 */
using System;
using System.Runtime.InteropServices;
using Melratia.wdapi_dotnet;
using Xunit;

public class WdapiTests
{
    [Fact]
    public void StatusCodesRunInSequenceAndUsbdCodesGroupByTopBits()
    {
        Assert.Equal(0x20000001, (int)WD_ERROR_CODES.WD_INVALID_HANDLE);
        Assert.Equal(0x20000023, (int)WD_ERROR_CODES.WD_NO_DEVICE_OBJECT);
        unchecked
        {
            // The top two bits mark the USBD category (01, 10 or 11), so masking with 0xC0000000
            // isolates it.
            Assert.Equal(0x40000000u, (uint)WD_ERROR_CODES.WD_USBD_STATUS_PENDING & 0xC0000000);
            Assert.Equal(0x80000000u, (uint)WD_ERROR_CODES.WD_USBD_STATUS_NO_BANDWIDTH & 0xC0000000);
            Assert.Equal(0xC0000000u, (uint)WD_ERROR_CODES.WD_USBD_STATUS_STALL_PID & 0xC0000000);
        }
    }

    [Fact]
    public void MemoryCommandsBarsAndAddressModesFollowTheirRules()
    {
        foreach (WD_TRANSFER_CMD port in Enum.GetValues<WD_TRANSFER_CMD>())
        {
            string name = port.ToString();
            // Each port command must have a memory twin with 'M' as its second letter, valued 20
            // higher. "WP_X" becomes "WM_X", and Parse fails the test if that name is missing.
            if (name.StartsWith("RP_") || name.StartsWith("WP_"))
                Assert.Equal((int)port + 20, (int)Enum.Parse<WD_TRANSFER_CMD>(name[0] + "M" + name[2..]));
        }
        // Each BAR register sits 4 bytes after the previous one, so PCI_BAR2 must equal PCI_BAR0 +
        // 8.
        for (int n = 0; n < (int)PCI_BARS.AD_PCI_BARS; n++)
            Assert.Equal((int)PCI_CFG_REG.PCI_BAR0 + 4 * n, (int)Enum.Parse<PCI_CFG_REG>("PCI_BAR" + n));
        foreach (WDC_ADDR_MODE mode in Enum.GetValues<WDC_ADDR_MODE>())
            Assert.Equal(int.Parse(mode.ToString()[9..]) / 8, (int)mode);
    }

    [Fact]
    public void DmaDirectionBitsCombineAndMask()
    {
        Assert.Equal(WD_DMA_OPTIONS.DMA_FROM_DEVICE | WD_DMA_OPTIONS.DMA_TO_DEVICE, WD_DMA_OPTIONS.DMA_TO_FROM_DEVICE);
        Assert.Equal(WD_DMA_OPTIONS.DMA_DIRECTION_MASK, WD_DMA_OPTIONS.DMA_TO_FROM_DEVICE);
        // Masking strips ALLOW_CACHE and leaves only the direction bit.
        Assert.Equal(WD_DMA_OPTIONS.DMA_TO_DEVICE,
            (WD_DMA_OPTIONS.DMA_ALLOW_CACHE | WD_DMA_OPTIONS.DMA_TO_DEVICE) & WD_DMA_OPTIONS.DMA_DIRECTION_MASK);
    }

    [Fact]
    public void PciCardInfoIsSharedByReference()
    {
        var info = new WD_PCI_CARD_INFO();
        // holder and info name one object, so the writes through info must show through holder.
        WD_PCI_CARD_INFO holder = info;
        info.pciSlot.dwBus = 2;
        info.Card.dwItems = 1;
        info.Card.Item = new WD_ITEMS[1];
        info.Card.Item[0] = new WD_ITEMS { item = ITEM_TYPE.ITEM_MEMORY, dwBar = (UInt32)PCI_BARS.AD_PCI_BAR0, qwBytes = 0x1000 };
        var reg = new WD_CARD_REGISTER { Card = holder.Card, cName = "card" };
        Assert.Equal(2u, holder.pciSlot.dwBus);
        Assert.Equal(ITEM_TYPE.ITEM_MEMORY, reg.Card.Item[0].item);
        // With dwItems at 1, the index is 0, the item just stored.
        Assert.Equal(0x1000ul, reg.Card.Item[reg.Card.dwItems - 1].qwBytes);
    }

    [Fact]
    public void EventUnionOverlaysAndReachesItsHandler()
    {
        var ev = new WD_EVENT { dwAction = (UInt32)WD_EVENT_ACTION.WD_INSERT };
        ev.u.Usb.dwUniqueID = 7;
        // Union members start at the same offset, so the USB ID reads back as the PCI bus and the
        // PCMCIA socket.
        Assert.Equal(7u, ev.u.Pci.pciSlot.dwBus);
        Assert.Equal(7u, ev.u.Pcmcia.dwSocket);
        // The union is exactly as large as its PCI member.
        Assert.Equal(Marshal.SizeOf<PCI>(), Marshal.SizeOf<WD_EVENT.U>());

        WD_EVENT_ACTION seen = 0;
        UInt32 bus = 0;
        EVENT_HANDLER_DOTNET handler = (pEvent, pData) =>
        {
            var got = (WD_EVENT)GCHandle.FromIntPtr(pEvent).Target;
            seen = (WD_EVENT_ACTION)got.dwAction;
            bus = got.u.Pci.pciSlot.dwBus;
        };
        GCHandle h = GCHandle.Alloc(ev);
        // The handler ignores its data argument, so IntPtr.Zero is passed.
        handler(GCHandle.ToIntPtr(h), IntPtr.Zero);
        h.Free();
        Assert.Equal(WD_EVENT_ACTION.WD_INSERT, seen);
        Assert.Equal(7u, bus);
    }

    [Fact]
    public void DeviceIsSharedAndItsSlotOverlays()
    {
        var dev = new WDC_DEVICE { dwNumAddrSpaces = 1, pAddrDesc = new WDC_ADDR_DESC[1] };
        WDC_DEVICE holder = dev;
        dev.pAddrDesc[0] = new WDC_ADDR_DESC { fIsMemory = 1, dwBusType = WD_BUS_TYPE.WD_BUS_PCI, qwAddr = 0xF000 };
        Assert.Equal(WD_BUS_TYPE.WD_BUS_PCI, holder.pAddrDesc[0].dwBusType);
        Assert.Equal(0xF000ul, holder.pAddrDesc[holder.dwNumAddrSpaces - 1].qwAddr);

        dev.slot.Usb.dwUniqueID = 9;
        // Writing through dev's USB view shows in holder's PCI view, proving both the sharing and
        // the overlay.
        Assert.Equal(9u, holder.slot.Pci.pciSlot.dwBus);
        Assert.Equal(Marshal.SizeOf<PCI>(), Marshal.SizeOf<WDC_SLOT_U>());
    }
}
