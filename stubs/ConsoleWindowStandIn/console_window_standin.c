/* Stand-in for the console window functions of kernel32.dll and user32.dll that the REST server (part 127) calls, for
 * Mono on Linux where there are no windows: the process's console is its standard output, so GetConsoleWindow gives a
 * handle while that is open (and 0 when the process has none); ShowWindow has no window to show and returns 0 (the
 * window was not visible before). */
#include <fcntl.h>
#include <stdint.h>
#include <unistd.h>

intptr_t GetConsoleWindow(void)
{
    return fcntl(STDOUT_FILENO, F_GETFD) != -1 ? (intptr_t)(STDOUT_FILENO + 1) : 0;
}

int ShowWindow(void *window, int command)
{
    (void)window;
    (void)command;
    return 0;
}
