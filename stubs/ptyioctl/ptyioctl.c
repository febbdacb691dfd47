/*
 * Stand-in for a real serial port's modem-control lines. Mono's SerialPort reads and sets them with
 * TIOCMGET, TIOCMBIS, TIOCMBIC and TIOCMSET, which a Linux pseudo-terminal refuses, so a port bridged
 * to the instrument stand-in by socat could not open. Loaded with LD_PRELOAD, this makes those four
 * requests succeed where the terminal refuses them, TIOCMGET reporting DTR, RTS, CTS, DSR and CD.
 *
 * Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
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
	if (result == -1 && (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET)) {
		if (request == TIOCMGET)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		return 0;
	}
	return result;
}
