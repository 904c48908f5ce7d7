/*
 * Stand-in for the one Windows desktop call that Wallpaper.Set makes: user32's
 * SystemParametersInfo. Machines without a Windows desktop have nothing to hang the
 * wallpaper on, so this prints the action and the bitmap path it was handed on
 * standard output and returns success. Built into libuser32.so, which Mono loads for
 * DllImport("user32.dll").
 */
#include <stdio.h>

int SystemParametersInfo(unsigned int action, unsigned int param, const char *value, unsigned int winIni)
{
    printf("SystemParametersInfo: action %u, wallpaper %s, flags %u\n", action, value ? value : "(none)", winIni);
    fflush(stdout);
    return 1;
}
