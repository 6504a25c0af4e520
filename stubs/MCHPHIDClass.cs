// Stand-in for Microchip's MCHPHIDClass.dll and the USB HID device behind it: a loopback
// device that hands back, oldest first, the reports written to it since Init.
using System;
using System.Collections.Generic;

namespace HIDClass
{
    public static class MCHPHIDClass
    {
        private static Queue<byte[]> reports;

        public static void USBHIDClassInit(uint PID, uint VID, uint NBytes)
        {
            reports = new Queue<byte[]>();
        }

        public static bool USBHIDIsConnected()
        {
            return reports != null;
        }

        public static unsafe bool USBHIDWriteReport(byte* buffer, int length)
        {
            if (reports == null)
            {
                return false;
            }
            reports.Enqueue(new Span<byte>(buffer, length).ToArray());
            return true;
        }

        public static unsafe bool USBHIDReadReport(byte* buffer)
        {
            if (reports == null || !reports.TryDequeue(out byte[] report))
            {
                return false;
            }
            report.CopyTo(new Span<byte>(buffer, report.Length));
            return true;
        }
    }
}
