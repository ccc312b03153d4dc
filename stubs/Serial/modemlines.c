/* Stand-in for a serial port's modem lines (DTR, RTS, CTS, DSR, CD) on a pseudo-terminal.
 * Mono's SerialPort sets DTR and RTS on every Open (TIOCMGET, then TIOCMSET), which a pseudo-terminal refuses,
 * so it can't open one. Loaded with LD_PRELOAD, this answers those requests where the device refuses them,
 * keeping the lines in one word; every other ioctl goes to the C library. The panel stand-in's --serial link
 * (stubs/PanelStub) is such a pseudo-terminal.
 * Build: gcc -shared -fPIC -o modemlines.so stubs/Serial/modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r != -1 || (errno != ENOTTY && errno != EINVAL)) return r;
    switch (request)
    {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        case TIOCMBIC: lines &= ~*(int *)arg; return 0;
    }
    return r;
}
