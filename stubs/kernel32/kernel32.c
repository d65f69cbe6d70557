/*
 * Stand-in for kernel32's LoadLibrary/FreeLibrary, which SolnoRel.deviceUSB.IsDriverInstalled
 * calls: Mono sends DllImport("kernel32.dll") to its own process, so this library is preloaded
 * (LD_PRELOAD=.../libkernel32.so). LoadLibrary("X.dll") loads libX.so from the library path, as
 * Mono does for DllImport("X.dll"), and returns 0 when it cannot.
 * Build: gcc -shared -fPIC -O2 -o libkernel32.so kernel32.c -ldl
 */
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

void *LoadLibrary(const char *lpLibFileName)
{
    char so[4096];
    int n = strlen(lpLibFileName);

    if (n > 4 && strcasecmp(lpLibFileName + n - 4, ".dll") == 0) n -= 4;
    snprintf(so, sizeof so, "lib%.*s.so", n, lpLibFileName);
    return dlopen(so, RTLD_NOW);
}

int FreeLibrary(void *hLibModule)
{
    return hLibModule != NULL && dlclose(hLibModule) == 0;
}
