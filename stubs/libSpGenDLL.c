/*
 * libSpGenDLL.c - stand-in for SpGenDLL.dll, the GNSS signal simulator control DLL that
 * LoopIt (LoopItWnd, via Module1.SGMod_*) uses to command a simulator PC over a socket.
 * The real DLL and simulator cannot be had here; this plain stand-in exports the same four
 * cdecl functions, accepts a simulator PC name only if it resolves (point the LoopIt
 * "SimPCName" setting at this machine, e.g. localhost), and records every control and
 * power command it receives, one line each, in the file named by the environment variable
 * SPGEN_LOG, or else in SpGenDLL.log beside this library (that is, beside the program).
 * Return values: 0 = done, -1 = no simulator open / name not resolved / log not writable.
 * Build: gcc -shared -fPIC -o libSpGenDLL.so stubs/libSpGenDLL.c  (mapped in App.config).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>

static char sim_pc[256];
static int sim_open;

static int record(const char *kind, int type, const char *param)
{
    char path[4096];
    const char *env = getenv("SPGEN_LOG");
    Dl_info info;
    FILE *fp;
    time_t now;
    char stamp[32];

    if (env != NULL && env[0] != '\0') {
        snprintf(path, sizeof(path), "%s", env);
    } else if (dladdr((void *)record, &info) != 0 && info.dli_fname != NULL && strrchr(info.dli_fname, '/') != NULL) {
        int dirLen = (int)(strrchr(info.dli_fname, '/') - info.dli_fname);
        snprintf(path, sizeof(path), "%.*s/SpGenDLL.log", dirLen, info.dli_fname);
    } else {
        snprintf(path, sizeof(path), "SpGenDLL.log");
    }
    fp = fopen(path, "a");
    if (fp == NULL)
        return -1;
    now = time(NULL);
    strftime(stamp, sizeof(stamp), "%H:%M:%S", localtime(&now));
    fprintf(fp, "%s %s %s %d %s\n", stamp, sim_pc, kind, type, param != NULL ? param : "");
    fclose(fp);
    return 0;
}

int SGMod_OpenSpGenDll(const char *strPCName)
{
    struct addrinfo hints, *res = NULL;

    if (strPCName == NULL || strPCName[0] == '\0')
        return -1;
    memset(&hints, 0, sizeof(hints));
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(strPCName, NULL, &hints, &res) != 0)
        return -1;
    freeaddrinfo(res);
    snprintf(sim_pc, sizeof(sim_pc), "%s", strPCName);
    sim_open = 1;
    return record("OPEN", 0, strPCName);
}

int SGMod_SendCtrlCmd(int cmdType, const char *strParam)
{
    if (!sim_open)
        return -1;
    return record("CTRL", cmdType, strParam);
}

int SGMod_SendSetPwrLev(int sigType, const char *strParam)
{
    if (!sim_open)
        return -1;
    return record("PWR", sigType, strParam);
}

void SGMod_CloseSocket(void)
{
    if (sim_open)
        record("CLOSE", 0, "");
    sim_open = 0;
}
