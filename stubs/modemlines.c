/*
 * Stand-in for a serial device's modem lines, preloaded (LD_PRELOAD) into mono so that a socat
 * pseudo-terminal pair can serve as a null-modem cable. Mono's SerialPort sets DTR at Open, and a
 * pseudo-terminal refuses the modem-line ioctls with ENOTTY. Where the real call fails so, this
 * answers TIOCMGET (no lines set), TIOCMSET, TIOCMBIS and TIOCMBIC with success; every other call
 * passes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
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
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
