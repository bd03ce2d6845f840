/* ptyshim.c: LD_PRELOAD shim for running IxreNo under Mono against the pty stand-in device
 * (stubs/device/run-device.sh). A pty has no modem lines, so ioctl TIOCMGET/TIOCMSET/TIOCMBIS/
 * TIOCMBIC fail there and Mono's SerialPort.Open throws "Inappropriate ioctl for device". When the
 * real ioctl fails that way, these four succeed instead (TIOCMGET reports CTS, DSR and CD up);
 * every other call is the real ioctl, unchanged.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono IxreNo.exe */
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
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    r = real_ioctl(fd, request, arg);
    if (r < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    return r;
}
