/*
 * libMTKEpoDLL.c - plain stand-in for MediaTek's MTKEpoDLL.dll (the outside library that drives an
 * MTK receiver through EPO host aiding). Not MediaTek's code: written from its callers in PriraLor
 * (FileDLCtrl, DllIOHandler, MainForm.DllOutputAscii/DllOutputDbg) so the EPO Host Manager works
 * on Linux/Mono. Built by gcc into libMTKEpoDLL.so beside PriraLor.exe; App.config maps
 * MTKEpoDLL.dll to it.
 *
 * It builds what the receiver is sent and hands it back to the program through the three output
 * functions FileDLCtrl registers with EPOMod_SetOutputFuncs:
 *   bin_out  - MTK binary packets (0x04 0x24, length, id, data, xor, CR LF): DllIOHandler.OutputBinForDll
 *   text_out - PMTK sentences: MainForm.DllOutputAscii (written to the port, shown in the panel)
 *   dbg_out  - progress and error text: MainForm.DllOutputDbg (shown in the EPO message panel)
 * EPOMod_HostUpdateEPO checks that the EPO file exists and holds whole 72-byte EPO records, switches
 * the receiver to binary ($PMTK253), sends the records three per packet (id 722, last seq 0xFFFF)
 * and switches it back to PMTK (binary id 253). Results are also returned (< 0 = failure).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define EPO_RECORD_SIZE 72
#define EPO_RECS_PER_PACKET 3

typedef void (*bin_out_fn)(unsigned char *data, int size);
typedef void (*text_out_fn)(const char *text);

static bin_out_fn s_bin_out;
static text_out_fn s_text_out;
static text_out_fn s_dbg_out;
static volatile int s_abort;

void EPOMod_SetOutputFuncs(bin_out_fn binOut, text_out_fn textOut, text_out_fn dbgOut)
{
    s_bin_out = binOut;
    s_text_out = textOut;
    s_dbg_out = dbgOut;
}

static void dbg(const char *fmt, const char *s, long n)
{
    char buf[600];
    if (s_dbg_out == NULL)
        return;
    if (s != NULL)
        snprintf(buf, sizeof(buf), fmt, s, n);
    else
        snprintf(buf, sizeof(buf), fmt, n);
    s_dbg_out(buf);
}

/* body without '$': sends "$body*hh\r\n" */
static void send_pmtk(const char *body)
{
    char buf[200];
    unsigned char cs = 0;
    const char *p;
    for (p = body; *p; p++)
        cs ^= (unsigned char)*p;
    snprintf(buf, sizeof(buf), "$%s*%02X\r\n", body, cs);
    if (s_text_out != NULL)
        s_text_out(buf);
}

static void send_bin(unsigned short id, const unsigned char *payload, int n)
{
    unsigned char pkt[6 + 2 + EPO_RECS_PER_PACKET * EPO_RECORD_SIZE + 3];
    unsigned char cs = 0;
    int len = 6 + n + 3, i;
    pkt[0] = 0x04;
    pkt[1] = 0x24;
    pkt[2] = (unsigned char)(len & 0xFF);
    pkt[3] = (unsigned char)(len >> 8);
    pkt[4] = (unsigned char)(id & 0xFF);
    pkt[5] = (unsigned char)(id >> 8);
    memcpy(pkt + 6, payload, n);
    for (i = 2; i < 6 + n; i++)
        cs ^= pkt[i];
    pkt[6 + n] = cs;
    pkt[7 + n] = 0x0D;
    pkt[8 + n] = 0x0A;
    if (s_bin_out != NULL)
        s_bin_out(pkt, len);
}

static void utc_now(struct tm *t)
{
    time_t now = time(NULL);
    gmtime_r(&now, t);
}

void EPOMod_TimeAiding(void)
{
    char body[80];
    struct tm t;
    utc_now(&t);
    snprintf(body, sizeof(body), "PMTK740,%04d,%02d,%02d,%02d,%02d,%02d", t.tm_year + 1900, t.tm_mon + 1,
             t.tm_mday, t.tm_hour, t.tm_min, t.tm_sec);
    send_pmtk(body);
    dbg("SysTime aiding sent: %s", body, 0);
}

/* refPos: "lat,lon,alt" in degrees and metres */
void EPOMod_RefPosAiding(char *refPos)
{
    double lat, lon, alt;
    char body[160];
    struct tm t;
    if (refPos == NULL || sscanf(refPos, "%lf,%lf,%lf", &lat, &lon, &alt) != 3 || lat < -90 || lat > 90 ||
        lon < -180 || lon > 180) {
        dbg("RefPos aiding failed: bad reference position \"%s\"", refPos ? refPos : "", 0);
        return;
    }
    utc_now(&t);
    snprintf(body, sizeof(body), "PMTK741,%.6f,%.6f,%.1f,%04d,%02d,%02d,%02d,%02d,%02d", lat, lon, alt,
             t.tm_year + 1900, t.tm_mon + 1, t.tm_mday, t.tm_hour, t.tm_min, t.tm_sec);
    send_pmtk(body);
    dbg("RefPos aiding sent: %s", body, 0);
}

void EPOMod_AbortUpdate(void)
{
    s_abort = 1;
}

/* nSatTypes: 1 = GPS (32 records per 6-hour segment), 2 = GPS+GLONASS (32 + 24) */
int EPOMod_HostUpdateEPO(char *epoName, int nSatTypes)
{
    unsigned char payload[2 + EPO_RECS_PER_PACKET * EPO_RECORD_SIZE];
    unsigned char back[5] = { 0, 0, 0, 0, 0 };  /* protocol 0 = PMTK (NMEA), baud 0 = unchanged */
    FILE *f;
    long size, recs, seq = 0;
    size_t got;
    int ret;

    s_abort = 0;
    f = (epoName != NULL) ? fopen(epoName, "rb") : NULL;
    if (f == NULL) {
        dbg("Open EPO file: %s failed (no such file)", epoName ? epoName : "", 0);
        return -1;
    }
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    if (size <= 0 || size % EPO_RECORD_SIZE != 0) {
        fclose(f);
        dbg("Open EPO file: %s failed (%ld bytes is not whole 72-byte EPO records)", epoName, size);
        return -2;
    }
    recs = size / EPO_RECORD_SIZE;
    dbg("Open EPO file: %s, %ld EPO records", epoName, recs);
    dbg("EPO segments (6 hours): %ld", NULL, recs / (nSatTypes == 2 ? 56 : 32));

    send_pmtk("PMTK253,1,0");
    while (!s_abort && (got = fread(payload + 2, EPO_RECORD_SIZE, EPO_RECS_PER_PACKET, f)) > 0) {
        memset(payload + 2 + got * EPO_RECORD_SIZE, 0, (EPO_RECS_PER_PACKET - got) * EPO_RECORD_SIZE);
        payload[0] = (unsigned char)(seq & 0xFF);
        payload[1] = (unsigned char)(seq >> 8);
        if (seq == 0)
            dbg("Send the current packet %ld", NULL, seq);
        send_bin(722, payload, sizeof(payload));
        seq++;
    }
    fclose(f);
    if (s_abort) {
        dbg("EPO update aborted after %ld packets, receiver set to PMTK", NULL, seq);
        ret = -3;
    } else {
        memset(payload, 0, sizeof(payload));
        payload[0] = 0xFF;
        payload[1] = 0xFF;
        send_bin(722, payload, sizeof(payload));
        dbg("All %ld EPO packets have been sent!", NULL, seq);
        ret = (int)seq;
        dbg("Switch the receiver back to PMTK!", NULL, 0);
    }
    send_bin(253, back, sizeof(back));
    return ret;
}
