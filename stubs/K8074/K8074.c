/*
 * Stand-in for K8074.dll, the driver library of the USB to RF remote control transmitter.
 * It sends nothing over the air: the port is a file, and each command is written to it as one
 * line, the function's name and then its arguments after the handle, in decimal.
 * Built into libK8074.so, which Mono loads for DllImport("K8074.dll").
 */
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <unistd.h>

#define MAX_PORTS 64

/* Handle h stands for ports[h - 1], which holds the descriptor plus 1, or 0 when free; 0 is never a handle. */
static int ports[MAX_PORTS];

static int port_fd(int deviceId)
{
    if (deviceId < 1 || deviceId > MAX_PORTS || ports[deviceId - 1] == 0)
        return -1;
    return ports[deviceId - 1] - 1;
}

/* Writes one line to the port at once; nonzero when written, 0 when the handle is not open. */
static int write_line(int deviceId, const char *format, ...)
{
    int fd = port_fd(deviceId), written;
    va_list args;
    if (fd < 0)
        return 0;
    va_start(args, format);
    written = vdprintf(fd, format, args);
    va_end(args);
    return written > 0;
}

int OpenDevice(const char *portName)
{
    for (int h = 1; h <= MAX_PORTS; ++h) {
        if (ports[h - 1] == 0) {
            int fd = open(portName, O_WRONLY | O_APPEND | O_CREAT, 0644);
            if (fd < 0)
                return 0;
            ports[h - 1] = fd + 1;
            return h;
        }
    }
    return 0;
}

void CloseDevice(int deviceId)
{
    int fd = port_fd(deviceId);
    if (fd >= 0) {
        close(fd);
        ports[deviceId - 1] = 0;
    }
}

int SendCommand(int deviceId, unsigned char address, unsigned char cmd, unsigned char param)
{
    return write_line(deviceId, "SendCommand %d %d %d\n", address, cmd, param);
}

int EmergencyStop(int deviceId)
{
    return write_line(deviceId, "EmergencyStop\n");
}

int DisplayAddress(int deviceId)
{
    return write_line(deviceId, "DisplayAddress\n");
}

int SetRelay(int deviceId, unsigned char address, int relayId)
{
    return write_line(deviceId, "SetRelay %d %d\n", address, relayId);
}

int ClearRelay(int deviceId, unsigned char address, int relayId)
{
    return write_line(deviceId, "ClearRelay %d %d\n", address, relayId);
}

int ToggleRelay(int deviceId, unsigned char address, int relayId)
{
    return write_line(deviceId, "ToggleRelay %d %d\n", address, relayId);
}

int SetAddress(int deviceId, unsigned char oldAddress, unsigned char newAddress)
{
    return write_line(deviceId, "SetAddress %d %d\n", oldAddress, newAddress);
}

int ForceAddressReset(int deviceId)
{
    return write_line(deviceId, "ForceAddressReset\n");
}

int SendByte(int deviceId, unsigned char address, unsigned char bMask)
{
    return write_line(deviceId, "SendByte %d %d\n", address, bMask);
}
