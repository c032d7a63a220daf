/* Stand-in for the Windows Mobile device, built into libcoredll.so and libBthUtil.so:
   KernelIoControl answers the device-id IOCTL with this machine's id (/etc/machine-id),
   BthGetMode/BthSetMode keep the radio mode (0 off, 1 on, 2 visible) for the process. */
#include <errno.h>
#include <stdio.h>
#include <string.h>

static int mode = 1;

int BthGetMode(int *m) { *m = mode; return 0; }
int BthSetMode(int m) { mode = m; return 0; }

int KernelIoControl(int code, void *in, int insize, unsigned char *out, int outsize, int *count)
{
	char id[33] = "";
	FILE *f = fopen("/etc/machine-id", "r");
	if (f) { fgets(id, sizeof id, f); fclose(f); }
	/* DEVICE_ID: size, preset id offset and bytes, platform id offset and bytes, then the ids */
	unsigned int head[5] = { 20 + 32, 20, 16, 36, 16 };
	*count = head[0];
	if (code != 0x01010054) { errno = 50; return 0; }
	if (outsize < (int)head[0]) {
		if (outsize >= 4) memcpy(out, head, 4);
		errno = 122;
		return 0;
	}
	memcpy(out, head, 20);
	memcpy(out + 20, id, 32);
	return 1;
}
