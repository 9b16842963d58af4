/*
 * ptyfix: a stand-in helper for running UnitedUI against the jig stand-in without hardware.
 * Built as a shared library and loaded with LD_PRELOAD. Mono's SerialPort.Open fails on a
 * pseudo-terminal because the modem-line ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) fail there
 * with ENOTTY or EINVAL. This wraps ioctl so that only those calls, only on a pseudo-terminal and
 * only when the real call failed that way, succeed (TIOCMGET then reports no lines set).
 * Everything else goes to the real ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int r = real(fd, req, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL)
        && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        struct stat st;
        int err = errno;
        /* Unix98 pseudo-terminal slaves have majors 136..143, the master multiplexer is 5,2. */
        if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
            && ((major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
                || (major(st.st_rdev) == 5 && minor(st.st_rdev) == 2))) {
            if (req == TIOCMGET && arg)
                *(int *)arg = 0;
            return 0;
        }
        errno = err;
    }
    return r;
}
