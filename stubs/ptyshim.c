/* ptyshim.c - part of the GNSS receiver stand-in (see stubs/receiver.py), not part of PriraLor.
 * An LD_PRELOAD library for Linux: a pseudo-terminal has no modem lines, so the modem-line ioctls
 * (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) fail on it with ENOTTY and Mono's SerialPort.Open throws
 * "Inappropriate ioctl for device". This wrapper answers those four requests with success when the real
 * call fails with ENOTTY (TIOCMGET reports DSR, CTS and CD up); every other call is passed through.
 * Built by gcc into libptyshim.so beside the program; run as LD_PRELOAD=<dir>/libptyshim.so mono PriraLor.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (real_ioctl == 0)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg != 0)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        errno = 0;
        ret = 0;
    }
    return ret;
}
