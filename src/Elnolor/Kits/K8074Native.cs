/*
 * Declares the native entry points of K8074.dll through P/Invoke. OpenDevice takes a port name and
 * returns an int that the form keeps as its device id. Every other call except GetDllVersion takes
 * that id first, and CloseDevice releases it. The relay calls take a card address byte and a relay
 * number; SendByte instead sends one mask covering all relays.
 */
using System;
using System.Runtime.InteropServices;

namespace Elnolor.Kits
{

    static class K8074Native
    {
        [DllImport("K8074.dll")]
        internal static extern int OpenDevice(String portName);

        [DllImport("K8074.dll")]
        internal static extern int SendCommand(int deviceId, byte address, byte cmd, byte param);

        [DllImport("K8074.dll")]
        internal static extern int EmergencyStop(int deviceId);

        [DllImport("K8074.dll")]
        internal static extern int DisplayAddress(int deviceId);

        [DllImport("K8074.dll")]
        internal static extern int SetRelay(int deviceId, byte address, int relayId);

        [DllImport("K8074.dll")]
        internal static extern int ClearRelay(int deviceId, byte address, int relayId);

        [DllImport("K8074.dll")]
        internal static extern int ToggleRelay(int deviceId, byte address, int relayId);

        [DllImport("K8074.dll")]
        internal static extern int SetAddress(int deviceId, byte oldAddress, byte newAddress);

        [DllImport("K8074.dll")]
        internal static extern int ForceAddressReset(int deviceId);

        [DllImport("K8074.dll")]
        internal static extern int SendByte(int deviceId, byte address, byte bMask);

        [DllImport("K8074.dll")]
        internal static extern void CloseDevice(int deviceId);

        [DllImport("K8074.dll")]
        internal static extern int GetDllVersion();

    }
}
