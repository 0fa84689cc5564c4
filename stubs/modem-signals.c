/*
 * Stand-in for serial hardware, part 1 of 2 (part 2: serial-line).
 * A pseudo-terminal has no modem signals, so the ioctls that read or set DTR, RTS and the
 * others fail on it with ENOTTY, and Mono's SerialPort.Open fails with them. Preloaded
 * (LD_PRELOAD), this library lets those four ioctls succeed on such a device: the signals read
 * as all off, and setting them does nothing. Every other call goes to the real ioctl.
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
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, argument);
    if (result < 0 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            *(int *)argument = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
