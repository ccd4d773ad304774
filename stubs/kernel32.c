/* Stand-in for the Windows KERNEL32.dll calls the program imports (Module1.Sleep).
 * Built by the normal build into libkernel32.so beside PriraLor.exe and mapped by App.config (dllmap). */
#include <unistd.h>

void Sleep(unsigned int ms)
{
    usleep((useconds_t)ms * 1000);
}

/* SetThreadExecutionState (SystemSleepCtrl): the calling thread's power request to keep the system awake.
 * Linux has no such request; like Windows it keeps the thread's continuous state and returns the previous one. */
#define ES_CONTINUOUS 0x80000000u
static __thread unsigned int s_ExecState = ES_CONTINUOUS;

unsigned int SetThreadExecutionState(unsigned int esFlags)
{
    unsigned int prev = s_ExecState;
    if (esFlags & ES_CONTINUOUS)
        s_ExecState = esFlags;
    return prev;
}
