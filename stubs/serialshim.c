/* Stand-in for a real serial line: an LD_PRELOAD library that lets Mono's SerialPort open a
 * pseudo-terminal. A pty has no modem lines, so the TIOCMGET/TIOCMBIS/TIOCMBIC/TIOCMSET calls
 * that SerialPort makes (DTR, RTS) fail there; on a pty this answers them as done.
 * Build: gcc -shared -fPIC -o stubs/serialshim.so stubs/serialshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real_ioctl(fd, request, arg);
	if (r == -1 && ttyname(fd) && strncmp(ttyname(fd), "/dev/pts/", 9) == 0 &&
	    (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET)) {
		if (request == TIOCMGET)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		return 0;
	}
	return r;
}
