/*
 * Stand-in for the Windows HID and SetupDi API (hid.dll, setupapi.dll) and the kernel32 file
 * calls that USBHID.USB_HID makes, so the radio dongle can be used here. The dongle itself is a
 * separate stand-in program (dongle.py) reached over TCP on 127.0.0.1, port HID_STANDIN_PORT
 * (default 7532): the device is listed while that program answers, opening it connects, the
 * first four bytes it sends are the vendor and product id, and each input report follows.
 * Built as libhidstub.so; kernel32 calls reach it through LD_PRELOAD (Mono looks kernel32 up in
 * its own process), hid.dll and setupapi.dll through the dllmap in SterilDisk.exe.config.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { int32_t cbSize; GUID guid; int32_t flags; void *reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { int32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;

static const GUID hid_guid = { 0x4d1e55b2, 0xf16f, 0x11cf, { 0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
static const char device_path[] = "\\\\?\\hid#vid_04d8&pid_fdfb#standin";
#define MAX_OPEN 64
static uint16_t ids[MAX_OPEN][2];

static int dongle_connect(void)
{
	struct sockaddr_in a;
	const char *p = getenv("HID_STANDIN_PORT");
	int s = socket(AF_INET, SOCK_STREAM, 0);
	if (s < 0) return -1;
	memset(&a, 0, sizeof a);
	a.sin_family = AF_INET;
	a.sin_port = htons(p ? atoi(p) : 7532);
	a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
	if (connect(s, (struct sockaddr *)&a, sizeof a) != 0) { close(s); return -1; }
	return s;
}

static int read_all(int fd, uint8_t *buf, int n)
{
	int got = 0;
	while (got < n) {
		ssize_t r = recv(fd, buf + got, n - got, 0);
		if (r <= 0) return got;
		got += r;
	}
	return got;
}

void HidD_GetHidGuid(GUID *g) { *g = hid_guid; }

intptr_t SetupDiGetClassDevs(const GUID *g, void *e, void *w, uint32_t flags)
{
	(void)e; (void)w; (void)flags;
	return memcmp(g, &hid_guid, sizeof hid_guid) == 0 ? 1 : -1;
}

/* The one interface is there while the dongle program accepts a connection. */
int SetupDiEnumDeviceInterfaces(intptr_t set, void *info, const GUID *g, uint32_t index, SP_DEVICE_INTERFACE_DATA *d)
{
	int s;
	(void)set; (void)info;
	if (index != 0 || (s = dongle_connect()) < 0) return 0;
	close(s);
	d->guid = *g;
	d->flags = 1;
	return 1;
}

/* Writes the path as UTF-16 after the 4-byte cbSize, as the Unicode call does. */
int SetupDiGetDeviceInterfaceDetail(intptr_t set, SP_DEVICE_INTERFACE_DATA *d, uint8_t *detail, int size, int *required, void *info)
{
	int i, n = sizeof device_path, need = 4 + 2 * n;
	(void)set; (void)d; (void)info;
	if (required) *required = need;
	if (!detail || size < need) return 0;
	for (i = 0; i < n; i++) { detail[4 + 2 * i] = device_path[i]; detail[5 + 2 * i] = 0; }
	return 1;
}

int SetupDiDestroyDeviceInfoList(intptr_t set) { (void)set; return 1; }

intptr_t CreateFile(const uint16_t *name, uint32_t access, uint32_t share, void *sa, uint32_t disp, uint32_t flags, void *t)
{
	int i, s;
	uint8_t h[4];
	(void)access; (void)share; (void)sa; (void)disp; (void)flags; (void)t;
	for (i = 0; device_path[i]; i++) if (name[i] != (uint8_t)device_path[i]) return -1;
	if (name[i] != 0 || (s = dongle_connect()) < 0) return -1;
	if (s >= MAX_OPEN || read_all(s, h, 4) != 4) { close(s); return -1; }
	ids[s][0] = h[0] | h[1] << 8;
	ids[s][1] = h[2] | h[3] << 8;
	return s;
}

int HidD_GetAttributes(intptr_t h, HIDD_ATTRIBUTES *a)
{
	if (h < 0 || h >= MAX_OPEN) return 0;
	a->VendorID = ids[h][0];
	a->ProductID = ids[h][1];
	a->VersionNumber = 1;
	return 1;
}

int ReadFile(intptr_t h, uint8_t *buf, int n, int *read, void *overlapped)
{
	(void)overlapped;
	*read = read_all((int)h, buf, n);
	return *read > 0;
}

int CloseHandle(intptr_t h) { return close((int)h) == 0; }
