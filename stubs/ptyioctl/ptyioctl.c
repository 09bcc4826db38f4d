/* Part of the serial device stand-in: loaded with LD_PRELOAD into the program's process.
 * Mono's SerialPort.Open sets the modem lines (RTS, DTR) with the TIOCM* ioctls, which a pty refuses.
 * Every ioctl goes to the real one; only when one of those four fails with ENOTTY or EINVAL are the
 * modem-line bits kept here, and 0 returned. Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl) real_ioctl = dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, argument);
    if (result == 0 || (errno != ENOTTY && errno != EINVAL)) return result;

    int *bits = argument;
    switch (request) {
    case TIOCMGET: *bits = modem_bits; return 0;
    case TIOCMSET: modem_bits = *bits; return 0;
    case TIOCMBIS: modem_bits |= *bits; return 0;
    case TIOCMBIC: modem_bits &= ~*bits; return 0;
    default: return result;
    }
}
