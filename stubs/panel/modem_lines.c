/*
 * Stand-in for a USB serial adapter's modem lines, loaded with LD_PRELOAD by run-with-panel.sh.
 * Mono's SerialPort reads and sets the modem lines when it opens a port, which a pseudo-terminal
 * refuses with ENOTTY; here CTS, DSR and CD read as set and setting the lines is accepted.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *arg;
	int result;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY) {
		if (request == TIOCMGET) {
			*(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
			return 0;
		}
		if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
			return 0;
	}
	return result;
}
