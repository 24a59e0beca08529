/*
 * Stand-in for a serial adapter's modem lines (DTR, RTS, CTS, DSR, CD) on a pty.
 *
 * Mono's SerialPort.Open reads and sets the modem lines with TIOCMGET/TIOCMSET (and
 * TIOCMBIS/TIOCMBIC), which a pty refuses with ENOTTY ("Inappropriate ioctl for device").
 * Loaded with LD_PRELOAD, this wraps ioctl: every call goes to the real one, and only when one
 * of those four fails with ENOTTY on a pty slave is it answered here, as if an adapter with
 * CTS, DSR and CD asserted held DTR and RTS as last set.
 *
 * Build: gcc -shared -fPIC -O2 -o stubs/ptyioctl/libptyioctl.so stubs/ptyioctl/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_DTR | TIOCM_RTS;       /* the lines this side drives */
#define INPUTS (TIOCM_CTS | TIOCM_DSR | TIOCM_CD)

/* Unix98 pty slaves (/dev/pts/N) have majors 136 to 143. */
static int is_pty(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
           major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int saved = errno;
    int r = real(fd, request, arg);
    if (r != -1 || errno != ENOTTY || !is_pty(fd))
        return r;

    int *bits = (int *)arg;
    switch (request) {
    case TIOCMGET:
        if (bits)
            *bits = lines | INPUTS;
        break;
    case TIOCMSET:
        if (bits)
            lines = *bits & (TIOCM_DTR | TIOCM_RTS);
        break;
    case TIOCMBIS:
        if (bits)
            lines |= *bits & (TIOCM_DTR | TIOCM_RTS);
        break;
    case TIOCMBIC:
        if (bits)
            lines &= ~*bits;
        break;
    default:
        return r;               /* errno is still ENOTTY */
    }
    errno = saved;
    return 0;
}
