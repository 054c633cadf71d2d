/* Stand-in for a serial board's modem-control lines: an LD_PRELOAD library for the device
 * stand-in (device.sh). Mono's SerialPort.Open sets DTR and RTS, which a pseudo-terminal refuses
 * with ENOTTY; this ioctl calls the real one and answers success to those requests instead, with
 * no lines set. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        if (request == TIOCMGET) {
            *(int *)arg = 0;
            return 0;
        }
        if (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET)
            return 0;
    }
    return result;
}
