/* Stand-in for the Windows KERNEL32.dll calls the program imports (Module1.Sleep).
 * Built by the normal build into libkernel32.so beside PriraLor.exe and mapped by App.config (dllmap). */
#include <unistd.h>

void Sleep(unsigned int ms)
{
    usleep((useconds_t)ms * 1000);
}
