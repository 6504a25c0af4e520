/*
 * Wraps static calls on MCHPHIDClass in instance methods that exchange fixed 64-byte reports,
 * copying each report between a managed array and a temporary unmanaged block that is freed once
 * the call returns. Init passes PID, VID and NBytes through unchanged, and Status returns the
 * class's connection check.
 */
using System;

using System.Runtime.InteropServices;


using HIDClass;



namespace alvoVan
{
    public class alvoVan
    {

        public void velranexUSBHID_Init(uint PID, uint VID, uint NBytes)
        {           

            MCHPHIDClass.USBHIDClassInit(PID, VID, NBytes);
        }

        public   byte[] velranexUSBHID_Read(byte[] inbound) 
        {
            
            return velranexUSBHIDRead(inbound);          
        }

        private static unsafe byte[] velranexUSBHIDRead(byte[] inbound)
        {
            bool sucess = false;
            // The size is fixed at 64 bytes whatever NBytes was given at init; the read call fills
            // this block through the pointer.
            IntPtr buffer = Marshal.AllocHGlobal(64);
            
            byte* ptr = (byte*)buffer.ToPointer();
            sucess = MCHPHIDClass.USBHIDReadReport(ptr);

            if (sucess)
            {
                // inbound must hold at least 64 bytes or this copy throws.
                Marshal.Copy(buffer, inbound, 0, 64); //Copy the unmanaged array into a managed one

                Marshal.FreeHGlobal(buffer);
                return inbound;
            }
            else
            {
                Marshal.FreeHGlobal(buffer);
                // On failure the array comes back exactly as passed in, so both branches return
                // the same array.
                return inbound;
            }
        }


        public bool velranexUSBHID_Write(byte[] OutBufferUSB)
        {
            return velranexUSBHIDWrite(OutBufferUSB);
        }

        private static unsafe bool velranexUSBHIDWrite(byte[] OutBufferUSB)
        {
            IntPtr WritePacket = Marshal.AllocHGlobal(64);
         
            // Only the first 64 bytes of OutBufferUSB are sent; a shorter array makes this copy
            // throw.
            Marshal.Copy(OutBufferUSB, 0, WritePacket, 64);                     

            // The length argument matches the 64-byte block, and the write call's result becomes
            // this method's result.
            if (MCHPHIDClass.USBHIDWriteReport((byte*)WritePacket.ToPointer(), 64))
            {
                Marshal.FreeHGlobal(WritePacket);
                return true;
            }
            else
            {
                Marshal.FreeHGlobal(WritePacket);
                return false;
            }
        }

        public bool velranexUSBHID_Status()
        {
            if (MCHPHIDClass.USBHIDIsConnected())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
