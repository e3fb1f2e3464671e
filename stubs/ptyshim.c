/*
 * Stand-in for a real UART under the pty that the device stand-in answers on. Loaded with
 * LD_PRELOAD, it lets Mono's SerialPort open a pty: the modem-line calls (TIOCMGET, TIOCMSET,
 * TIOCMBIS, TIOCMBIC), which a pty refuses with ENOTTY, succeed with no lines set, and
 * tcsetattr's EINVAL for the parity a pty cannot keep (the rest is applied) becomes success.
 * Every other call, and every call on anything but a pty, goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int is_pty(int fd)
{
    char name[64];
    return ttyname_r(fd, name, sizeof name) == 0 && strncmp(name, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int ret = real(fd, request, arg);
    int modem = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
    if (ret < 0 && errno == ENOTTY && modem && is_pty(fd)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return ret;
}

int tcsetattr(int fd, int action, const struct termios *termios_p)
{
    static int (*real)(int, int, const struct termios *);
    if (!real) real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");

    int ret = real(fd, action, termios_p);
    if (ret < 0 && errno == EINVAL && is_pty(fd)) return 0;
    return ret;
}
