/*
 * Stand-in for the modem lines of the Arduino's serial cable, loaded with LD_PRELOAD. The stand-in
 * cable is a pseudo-terminal, which has none: ioctl TIOCMGET fails there with ENOTTY, and Mono's
 * SerialPort.Open() gives up. Here that call reports all lines off and succeeds; every other call
 * passes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, ...);
    va_list arguments;
    void *argument;
    int result;

    va_start(arguments, request);
    argument = va_arg(arguments, void *);
    va_end(arguments);
    if (!realIoctl)
    {
        realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = realIoctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY && request == TIOCMGET)
    {
        *(int *)argument = 0;
        result = 0;
    }
    return result;
}
