/* Stand-in for the modem-control lines that a pseudo-terminal lacks: an LD_PRELOAD library
   wrapping ioctl. Where TIOCMGET fails with ENOTTY, as Linux answers on a pty, it reports no
   lines set and success, so Mono's SerialPort.Open goes through; all else passes untouched.
   Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*echt)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!echt)
        echt = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    r = echt(fd, request, arg);
    if (r == -1 && errno == ENOTTY && request == TIOCMGET) {
        *(int *)arg = 0;
        return 0;
    }
    return r;
}
