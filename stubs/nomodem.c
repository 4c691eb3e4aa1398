/*
 * Stand-in for a serial port's modem-control lines, preloaded (LD_PRELOAD) into DTUConfig's
 * process. A pty has no such lines, so Mono's SerialPort fails to open it ("Inappropriate ioctl
 * for device"). Where the real call fails, the modem-line requests answer as a port with no lines
 * would; every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o libnomodem.so nomodem.c -ldl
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
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        errno = 0;
        result = 0;
    }
    return result;
}
