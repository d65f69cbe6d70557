/*
 * Stand-in for the FTDI D2XX driver (FTD2XX.dll), built as libFTD2XX.so: the FT_* calls that
 * SolnoRel.deviceUSB imports, for one reader (description "SDI USB Reader", serial "SDI00001")
 * that is present while the logger stand-in accepts TCP connections on 127.0.0.1, port
 * $FTDI_STANDIN_PORT (default 7531). An open reader is a raw byte pipe to that connection.
 * Build: gcc -shared -fPIC -O2 -o libFTD2XX.so ftd2xx.c
 */
#include <errno.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <sys/socket.h>

typedef uint32_t DWORD;
typedef uint32_t FT_STATUS;
typedef uint32_t FT_HANDLE;     /* deviceUSB keeps the handle in a UInt32 */

#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define FT_DEVICE_NOT_OPENED 3
#define FT_IO_ERROR 4
#define FT_INVALID_PARAMETER 6

#define FT_LIST_NUMBER_ONLY 0x80000000
#define FT_LIST_BY_INDEX 0x40000000
#define FT_OPEN_BY_DESCRIPTION 2
#define FT_PURGE_RX 1

#define DESCRIPTION "SDI USB Reader"
#define SERIAL "SDI00001"
static FT_HANDLE handle;        /* each open gets a new one, so a stale handle stays invalid */
static int sock = -1;           /* connection of the open reader, -1 while closed */
static DWORD readTimeout;       /* ms; 0 waits until every byte asked for has come */

/* Connects to the logger stand-in; -1 when nothing listens. */
static int connectLogger(void)
{
    const char *port = getenv("FTDI_STANDIN_PORT");
    struct sockaddr_in a;
    int one = 1;
    int fd = socket(AF_INET, SOCK_STREAM, 0);

    if (fd < 0) return -1;
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    a.sin_port = htons(port ? atoi(port) : 7531);
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (connect(fd, (struct sockaddr *)&a, sizeof a) != 0)
    {
        close(fd);
        return -1;
    }
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    return fd;
}

/* The reader counts as plugged in while the logger stand-in accepts a connection. */
static DWORD deviceCount(void)
{
    int fd = connectLogger();

    if (fd < 0) return 0;
    close(fd);
    return 1;
}

static int isOpen(FT_HANDLE h)
{
    return h == handle && sock >= 0;
}

FT_STATUS FT_ListDevices(void *pArg1, void *pArg2, DWORD Flags)
{
    DWORD count = deviceCount();

    if (Flags & FT_LIST_NUMBER_ONLY)
    {
        *(DWORD *)pArg1 = count;
        return FT_OK;
    }
    if (Flags & FT_LIST_BY_INDEX)
    {
        /* The index comes as the pointer value itself. */
        if ((uintptr_t)pArg1 >= count) return FT_DEVICE_NOT_FOUND;
        strcpy(pArg2, (Flags & FT_OPEN_BY_DESCRIPTION) ? DESCRIPTION : SERIAL);
        return FT_OK;
    }
    return FT_INVALID_PARAMETER;
}

FT_STATUS FT_Open(int deviceNumber, FT_HANDLE *pHandle)
{
    /* Like the real driver, a reader opens once at a time. */
    if (sock >= 0) return FT_DEVICE_NOT_OPENED;
    if (deviceNumber != 0 || (sock = connectLogger()) < 0) return FT_DEVICE_NOT_FOUND;
    readTimeout = 0;
    *pHandle = ++handle;
    return FT_OK;
}

FT_STATUS FT_Close(FT_HANDLE h)
{
    if (!isOpen(h)) return FT_INVALID_HANDLE;
    close(sock);
    sock = -1;
    return FT_OK;
}

/* Line settings, DTR and bit mode mean nothing on the pipe; they only need an open reader. */
FT_STATUS FT_ResetDevice(FT_HANDLE h) { return isOpen(h) ? FT_OK : FT_INVALID_HANDLE; }
FT_STATUS FT_SetBaudRate(FT_HANDLE h, DWORD BaudRate) { return isOpen(h) ? FT_OK : FT_INVALID_HANDLE; }
FT_STATUS FT_SetDataCharacteristics(FT_HANDLE h, unsigned char WordLength, unsigned char StopBits, unsigned char Parity) { return isOpen(h) ? FT_OK : FT_INVALID_HANDLE; }
FT_STATUS FT_SetFlowControl(FT_HANDLE h, unsigned short FlowControl, unsigned char XonChar, unsigned char XoffChar) { return isOpen(h) ? FT_OK : FT_INVALID_HANDLE; }
FT_STATUS FT_ClrDtr(FT_HANDLE h) { return isOpen(h) ? FT_OK : FT_INVALID_HANDLE; }
FT_STATUS FT_SetDtr(FT_HANDLE h) { return isOpen(h) ? FT_OK : FT_INVALID_HANDLE; }
FT_STATUS FT_SetBitMode(FT_HANDLE h, unsigned char Mask, unsigned char Mode) { return isOpen(h) ? FT_OK : FT_INVALID_HANDLE; }

FT_STATUS FT_SetTimeouts(FT_HANDLE h, DWORD ReadTimeout, DWORD WriteTimeout)
{
    if (!isOpen(h)) return FT_INVALID_HANDLE;
    readTimeout = ReadTimeout;
    return FT_OK;
}

FT_STATUS FT_Write(FT_HANDLE h, unsigned char *lpBuffer, DWORD nBufferSize, DWORD *lpBytesWritten)
{
    ssize_t n;

    if (!isOpen(h)) return FT_INVALID_HANDLE;
    *lpBytesWritten = 0;
    while (*lpBytesWritten < nBufferSize)
    {
        n = send(sock, lpBuffer + *lpBytesWritten, nBufferSize - *lpBytesWritten, MSG_NOSIGNAL);
        if (n < 0 && errno == EINTR) continue;
        if (n < 0) return FT_IO_ERROR;
        *lpBytesWritten += n;
    }
    return FT_OK;
}

/* Waits until nBufferSize bytes have come or the read timeout has passed; a timeout is no error,
   it only returns fewer bytes. A closed connection is an unplugged reader. */
FT_STATUS FT_Read(FT_HANDLE h, unsigned char *lpBuffer, DWORD nBufferSize, DWORD *lpBytesReturned)
{
    struct timespec start, now;
    struct pollfd p;
    int wait, r;
    ssize_t n;

    if (!isOpen(h)) return FT_INVALID_HANDLE;
    *lpBytesReturned = 0;
    clock_gettime(CLOCK_MONOTONIC, &start);
    while (*lpBytesReturned < nBufferSize)
    {
        wait = -1;
        if (readTimeout)
        {
            clock_gettime(CLOCK_MONOTONIC, &now);
            wait = readTimeout - ((now.tv_sec - start.tv_sec) * 1000 + (now.tv_nsec - start.tv_nsec) / 1000000);
            if (wait < 0) wait = 0;
        }
        p.fd = sock;
        p.events = POLLIN;
        r = poll(&p, 1, wait);
        if (r < 0 && errno == EINTR) continue;
        if (r < 0) return FT_IO_ERROR;
        if (r == 0) break;
        n = recv(sock, lpBuffer + *lpBytesReturned, nBufferSize - *lpBytesReturned, 0);
        if (n < 0 && errno == EINTR) continue;
        if (n <= 0) return FT_IO_ERROR;
        *lpBytesReturned += n;
    }
    return FT_OK;
}

/* Bytes are sent as they are written, so only received ones wait to be purged. */
FT_STATUS FT_Purge(FT_HANDLE h, DWORD Mask)
{
    unsigned char drop[256];

    if (!isOpen(h)) return FT_INVALID_HANDLE;
    if (Mask & FT_PURGE_RX)
        while (recv(sock, drop, sizeof drop, MSG_DONTWAIT) > 0);
    return FT_OK;
}
