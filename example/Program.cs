/*
 * Builds a PCI device description from three numeric arguments and delivers a synthetic insert
 * event to a handler, the way a driver callback would receive it. The card's two items (a memory
 * BAR and an I/O BAR) are copied into the device's address descriptors. The event and device are
 * passed as GCHandle pointers, and OnEvent turns them back into objects to print the slot and each
 * address space. The handles are freed only after the handler returns.
 */
using System;
using System.Runtime.InteropServices;
using Melratia.wdapi_dotnet;

// Describes a PCI card at the slot given as "bus slot function" and hands its insert event to a handler.
if (args.Length != 3 || !Array.TrueForAll(args, arg => UInt32.TryParse(arg, out _)))
{
    // Every argument has already passed UInt32.TryParse, so the UInt32.Parse calls below cannot
    // throw.
    Console.WriteLine("usage: example bus slot function");
    return 1;
}
var pciSlot = new WD_PCI_SLOT { dwBus = UInt32.Parse(args[0]), dwSlot = UInt32.Parse(args[1]), dwFunction = UInt32.Parse(args[2]) };
// dwItems must equal the Item array length, because the loop below indexes Item up to dwItems.
var card = new WD_CARD { dwItems = 2, Item = new[] {
    new WD_ITEMS { item = ITEM_TYPE.ITEM_MEMORY, dwBar = (UInt32)PCI_BARS.AD_PCI_BAR0, qwAddr = 0xFE000000, qwBytes = 0x1000 },
    new WD_ITEMS { item = ITEM_TYPE.ITEM_IO, dwBar = (UInt32)PCI_BARS.AD_PCI_BAR1, qwAddr = 0xE000, qwBytes = 0x100 } } };
var dev = new WDC_DEVICE { dwNumAddrSpaces = card.dwItems, pAddrDesc = new WDC_ADDR_DESC[card.dwItems],
    cardReg = new WD_CARD_REGISTER { Card = card, cName = "example", cDescription = "Example PCI card" } };
dev.slot.Pci.pciSlot = pciSlot;
for (int i = 0; i < card.dwItems; i++)
    dev.pAddrDesc[i] = new WDC_ADDR_DESC { dwAddrSpace = card.Item[i].dwBar, dwBusType = WD_BUS_TYPE.WD_BUS_PCI,
        fIsMemory = card.Item[i].item == ITEM_TYPE.ITEM_MEMORY ? 1u : 0u, qwAddr = card.Item[i].qwAddr, qwBytes = card.Item[i].qwBytes };

var ev = new WD_EVENT { dwAction = (UInt32)WD_EVENT_ACTION.WD_INSERT };
ev.u.Pci.pciSlot = dev.slot.Pci.pciSlot;
EVENT_HANDLER_DOTNET handler = OnEvent;
// The handles let managed objects travel as IntPtr, matching the handler's native-style signature.
GCHandle hEvent = GCHandle.Alloc(ev), hData = GCHandle.Alloc(dev);
handler(GCHandle.ToIntPtr(hEvent), GCHandle.ToIntPtr(hData));
// The call above is synchronous, so the pointers are no longer used once freed.
hEvent.Free();
hData.Free();
return 0;

static void OnEvent(IntPtr pEvent, IntPtr pData)
{
    // FromIntPtr needs a handle that has not been freed yet.
    var ev = (WD_EVENT)GCHandle.FromIntPtr(pEvent).Target;
    var dev = (WDC_DEVICE)GCHandle.FromIntPtr(pData).Target;
    WD_PCI_SLOT slot = ev.u.Pci.pciSlot;
    // Arguments "0 3 0" print "WD_INSERT at slot 0/3/0".
    Console.WriteLine($"{(WD_EVENT_ACTION)ev.dwAction} at slot {slot.dwBus}/{slot.dwSlot}/{slot.dwFunction}");
    for (int i = 0; i < dev.dwNumAddrSpaces; i++)
    {
        WDC_ADDR_DESC addr = dev.pAddrDesc[i];
        Console.WriteLine($"  space {addr.dwAddrSpace}: {(addr.fIsMemory != 0 ? "memory" : "I/O")} at 0x{addr.qwAddr:X}, 0x{addr.qwBytes:X} bytes");
    }
}
