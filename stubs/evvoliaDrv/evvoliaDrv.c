/*
 * Stand-in for evvoliaDrv.dll, the Windows driver of the base station, and for the base station
 * itself with one member's pocket clock in it. Built with gcc into libevvoliaDrv.so; it exports
 * the functions the program declares with [DllImport("evvoliaDrv.dll")].
 *
 * The whole state is a folder of plain files: $EVVOLIA_CLOCK_DIR, or else "clock" beside this
 * library (made with a default clock.conf on first use).
 *   clock.conf     key=value lines: base (1 = base station on the port), port (the COM port number
 *                  the search finds), clock (1 = a pocket clock sits in the base), serial (decimal),
 *                  country (letter), firmware, bios (4 characters each), racemode (0/1),
 *                  assign (0/2), counter (sync counter, one character: 0-9, A-Z)
 *   admin.txt      the administration data last uploaded, byte for byte (missing: a blank clock)
 *   points.txt     the liberation points last uploaded, byte for byte
 *   clockings.txt  "R <seq> <sync> <master> <module>": a race on I line <seq> of points.txt, times
 *                  DDMMYYhhmmss; "P <seq> <hhmmssDDMM> <Z line of admin.txt>": a pigeon clocked in it
 *   print/         one file per report of the base station, handed out in name order
 * The base station and its clock answer only once uniOpenComms has opened the base's port, until
 * uniCloseComms; the search (uniAutoDetectDevice) opens nothing.
 * Uploads that change admin.txt or points.txt advance the counter. Return codes: 0 ok, 1 no base
 * station or no clock, 2 cancelled, 3 file error.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

enum { BASE, PORT, CLOCK, SERIAL, COUNTRY, FIRMWARE, BIOS, RACEMODE, ASSIGN, COUNTER, NKEYS };
static const char *keys[NKEYS] = { "base", "port", "clock", "serial", "country", "firmware", "bios", "racemode", "assign", "counter" };
static const char *defaults[NKEYS] = { "1", "3", "1", "123456", "E", "0307", "0207", "0", "0", "A" };
static char conf[NKEYS][64];

static pthread_mutex_t mutex = PTHREAD_MUTEX_INITIALIZER;
static int cancelled, printActive, printDone, openPort;
static int (*callback)(int, int);
static char printFile[PATH_MAX];
static long printPos;

static char *path(char *buf, const char *name)
{
    const char *dir = getenv("EVVOLIA_CLOCK_DIR");
    char lib[PATH_MAX];
    Dl_info info;

    if (dir && *dir)
        snprintf(buf, PATH_MAX, "%s/%s", dir, name);
    else {
        dladdr((void *)path, &info);
        snprintf(lib, sizeof lib, "%s", info.dli_fname);
        snprintf(buf, PATH_MAX, "%s/clock/%s", dirname(lib), name);
    }
    return buf;
}

static char *readAll(const char *file, long *len)
{
    FILE *f = fopen(file, "rb");
    char *buf;

    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    rewind(f);
    buf = malloc(*len + 2);
    *len = fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

static int writeAll(const char *file, const char *buf, long len)
{
    FILE *f = fopen(file, "wb");

    if (!f)
        return 3;
    fwrite(buf, 1, len, f);
    return fclose(f) ? 3 : 0;
}

/* The base station is plugged in and its port is the one opened. */
static int isOpen(void)
{
    return atoi(conf[BASE]) == 1 && openPort == atoi(conf[PORT]);
}

static void saveConf(void)
{
    char p[PATH_MAX];
    FILE *f = fopen(path(p, "clock.conf"), "w");
    int k;

    if (!f)
        return;
    for (k = 0; k < NKEYS; k++)
        fprintf(f, "%s=%s\n", keys[k], conf[k]);
    fclose(f);
}

/* Reads clock.conf afresh, since a person may have edited it; returns 1 with the base's port open
   and a clock in the base. */
static int loadConf(void)
{
    char p[PATH_MAX], line[256], key[32], value[64];
    FILE *f;
    int k;

    for (k = 0; k < NKEYS; k++)
        strcpy(conf[k], defaults[k]);
    if (!(f = fopen(path(p, "clock.conf"), "r"))) {
        mkdir(path(p, ""), 0777);
        mkdir(path(p, "print"), 0777);
        saveConf();
    } else {
        while (fgets(line, sizeof line, f))
            if (sscanf(line, " %31[^= ] = %63s", key, value) == 2)
                for (k = 0; k < NKEYS; k++)
                    if (!strcmp(key, keys[k]))
                        strcpy(conf[k], value);
        fclose(f);
    }
    return isOpen() && atoi(conf[CLOCK]) == 1;
}

static void advanceCounter(void)
{
    char c = conf[COUNTER][0];

    conf[COUNTER][0] = (c >= '0' && c < '9') || (c >= 'A' && c < 'Z') ? c + 1 : c == '9' ? 'A' : '0';
    conf[COUNTER][1] = 0;
    saveConf();
}

static int isCancelled(void)
{
    return __atomic_load_n(&cancelled, __ATOMIC_SEQ_CST);
}

static void clearCancel(void)
{
    __atomic_store_n(&cancelled, 0, __ATOMIC_SEQ_CST);
}

/* Counts the lines of buf that start with first. */
static int countLines(const char *buf, char first)
{
    int n = *buf == first;

    while ((buf = strchr(buf, '\n')))
        n += *++buf == first;
    return n;
}

/* Copies line i (from 0) of buf into line without its end; returns 0 past the last line. */
static int getLine(const char *buf, int i, char *line, int size)
{
    for (; i > 0 && buf && *buf; i--)
        buf = strchr(buf, '\n') ? strchr(buf, '\n') + 1 : NULL;
    if (!buf || !*buf)
        return 0;
    snprintf(line, size, "%.*s", (int)strcspn(buf, "\r\n"), buf);
    return 1;
}

/* Calls back once per line transferred, outside the mutex; 2 once cancelled. */
static int transfer(const char *buf)
{
    int (*cb)(int, int) = callback;
    int i, n = 0;

    for (i = 0; buf[i]; i++)
        n += buf[i] == '\n' || !buf[i + 1];
    for (i = 1; i <= n; i++) {
        if (cb)
            cb(0, i);
        if (isCancelled())
            return 2;
    }
    return 0;
}

/* Stores file as the state file name byte for byte; a change advances the counter. */
static int upload(const char *file, const char *name)
{
    char p[PATH_MAX], *buf, *old;
    long len, oldLen = 0;
    int ret;

    clearCancel();
    pthread_mutex_lock(&mutex);
    ret = loadConf() ? 0 : 1;
    pthread_mutex_unlock(&mutex);
    if (ret)
        return ret;
    if (!(buf = readAll(file, &len)))
        return 3;
    if (!(ret = transfer(buf))) {
        pthread_mutex_lock(&mutex);
        old = readAll(path(p, name), &oldLen);
        if (!(ret = writeAll(p, buf, len)) && (oldLen != len || (len && memcmp(old, buf, len)))) {
            loadConf();
            advanceCounter();
        }
        pthread_mutex_unlock(&mutex);
        free(old);
    }
    free(buf);
    return ret;
}

/* Points to character k (UTF-8) of s, or to its end. */
static const char *chr(const char *s, int k)
{
    for (; k > 0 && *s; k--)
        do
            s++;
        while ((*s & 0xC0) == 0x80);
    return s;
}

/* Writes characters from..from+n-1 of s, blanks past its end. */
static void field(FILE *f, const char *s, int from, int n)
{
    const char *a = chr(s, from), *b;

    for (; n > 0; n--, a = b)
        if ((b = chr(a, 1)) != a)
            fwrite(a, 1, b - a, f);
        else
            fputc(' ', f);
}

/* One base station answers to both protocols. */
int uniSetProtocol(int p)
{
    (void)p;
    return 0;
}

int uniSetCallBack(int (*cb)(int, int))
{
    callback = cb;
    return 0;
}

int uniCancel(void)
{
    __atomic_store_n(&cancelled, 1, __ATOMIC_SEQ_CST);
    return 0;
}

int uniAutoDetectDevice(int *port)
{
    int (*cb)(int, int) = callback;
    int n, last, base;

    clearCancel();
    pthread_mutex_lock(&mutex);
    loadConf();
    last = atoi(conf[PORT]);
    base = atoi(conf[BASE]) == 1;
    pthread_mutex_unlock(&mutex);
    for (n = 1; n <= last; n++) {
        if (cb)
            cb(0, n);
        if (isCancelled())
            return 2;
    }
    if (!base)
        return 1;
    *port = last;
    return 0;
}

int uniOpenComms(int port)
{
    int ret;

    pthread_mutex_lock(&mutex);
    loadConf();
    openPort = port;
    ret = isOpen() ? 0 : 1;
    if (ret)
        openPort = 0;
    pthread_mutex_unlock(&mutex);
    return ret;
}

int uniCloseComms(void)
{
    pthread_mutex_lock(&mutex);
    openPort = 0;
    pthread_mutex_unlock(&mutex);
    return 0;
}

int uniVersionCommand(char *buf, unsigned n)
{
    int ret;

    pthread_mutex_lock(&mutex);
    if (!(ret = loadConf() ? 0 : 1))
        snprintf(buf, n, "V%4.4s%4.4s00%c%c%08lX%c0000000000%c", conf[FIRMWARE], conf[BIOS], conf[ASSIGN][0],
                 conf[RACEMODE][0], strtoul(conf[SERIAL], NULL, 10) & 0xFFFFFFFFUL, conf[COUNTRY][0], conf[COUNTER][0]);
    pthread_mutex_unlock(&mutex);
    return ret;
}

int uniInformationCommand(char *buf, unsigned n)
{
    char p[PATH_MAX], *admin, *clockings;
    long len;
    int ret;

    pthread_mutex_lock(&mutex);
    if (!(ret = loadConf() ? 0 : 1)) {
        admin = readAll(path(p, "admin.txt"), &len);
        clockings = readAll(path(p, "clockings.txt"), &len);
        snprintf(buf, n, "I%04X%c%083d0", admin ? countLines(admin, 'Z') : 0, clockings && countLines(clockings, 'R') ? '1' : '0', 0);
        free(admin);
        free(clockings);
    }
    pthread_mutex_unlock(&mutex);
    return ret;
}

int uniDllVersion(char *buf)
{
    strcpy(buf, "stand-in 1.0");
    return 0;
}

int uniResetAssignmentFlag(void)
{
    int ret;

    pthread_mutex_lock(&mutex);
    if (!(ret = loadConf() ? 0 : 1)) {
        strcpy(conf[ASSIGN], "0");
        saveConf();
    }
    pthread_mutex_unlock(&mutex);
    return ret;
}

int uniUploadAdministrationData(const char *file)
{
    return upload(file, "admin.txt");
}

int uniUploadLiberationPointSets(const char *file)
{
    return upload(file, "points.txt");
}

int uniDownloadAdministrationData(const char *file)
{
    char p[PATH_MAX], *buf;
    long len;
    int ret;

    clearCancel();
    pthread_mutex_lock(&mutex);
    ret = loadConf() ? 0 : 1;
    buf = readAll(path(p, "admin.txt"), &len);
    pthread_mutex_unlock(&mutex);
    if (!buf) {
        buf = malloc(128);
        len = sprintf(buf, "S1%32s\nS2%35s\nS3%31s*************\n", "", "", "");
    }
    if (!ret && !(ret = transfer(buf)))
        ret = writeAll(file, buf, len);
    free(buf);
    return ret;
}

/* The sequence number of an I line of points.txt, or -1. */
static int sequence(const char *line)
{
    int seq;

    return line[0] == 'I' && sscanf(line + 2, "%2d", &seq) == 1 ? seq : -1;
}

/* Clocks A and N put the time of an AU/IF/CU/CA/US/MX ring in place of its chip. */
static int timeInChip(const char *z)
{
    static const char *prefixes[] = { "AU", "IF", "CU", "CA", "US", "MX" };
    int k;

    for (k = 0; k < 6; k++)
        if (!strncmp(z + 1, prefixes[k], 2))
            return 1;
    return 0;
}

/* races.txt: per race a header with the point's date, abbreviation and code, then its clockings. */
int uniDownloadRaceData(const char *file)
{
    char p[PATH_MAX], *points, *clockings, *admin, r[1024], z[1024], i[256], s3[256] = "", t[3][16], tm[16];
    int ok, country2, an, seq, pseq, off, k, j;
    long len;
    FILE *f;

    pthread_mutex_lock(&mutex);
    ok = loadConf();
    country2 = strchr("HR", conf[COUNTRY][0]) != NULL;
    an = strchr("AN", conf[COUNTRY][0]) != NULL;
    points = readAll(path(p, "points.txt"), &len);
    clockings = readAll(path(p, "clockings.txt"), &len);
    admin = readAll(path(p, "admin.txt"), &len);
    pthread_mutex_unlock(&mutex);
    f = ok ? fopen(file, "wb") : NULL;
    if (admin)
        getLine(admin, 2, s3, sizeof s3);
    for (k = 0; f && clockings && getLine(clockings, k, r, sizeof r); k++) {
        if (sscanf(r, "R %d %15s %15s %15s", &seq, t[0], t[1], t[2]) != 4)
            continue;
        for (j = 0; points && getLine(points, j, i, sizeof i) && sequence(i) != seq; j++)
            ;
        if (!points || !getLine(points, j, i, sizeof i))
            continue;
        field(f, s3, 2, 11);
        fprintf(f, "%*s%-12.12s%-12.12s%-12.12s   ", country2 ? 7 : 8, "", t[0], t[1], t[2]);
        field(f, i, 4, 2);
        fputc('.', f);
        field(f, i, 6, 2);
        fputc(' ', f);
        field(f, i, 8, 8);
        fputs("  ", f);
        field(f, i, 17, 5);
        fputs(country2 ? " R\n" : "R\n", f);
        for (j = 0; getLine(clockings, j, z, sizeof z); j++) {
            memset(tm, 0, sizeof tm);
            if (sscanf(z, "P %d %15s %n", &pseq, tm, &off) != 2 || pseq != seq || !z[off])
                continue;
            if (an && timeInChip(z + off)) {
                field(f, z + off, 1, 15);
                fprintf(f, "%.6s%.2s%.2s%s\n", tm, tm + 8, tm + 6, chr(z + off, 26));
            } else
                fprintf(f, "%s%-10.10s\n", chr(z + off, 1), tm);
        }
    }
    free(points);
    free(clockings);
    free(admin);
    if (!ok)
        return 1;
    return f && !fclose(f) ? 0 : 3;
}

/* Hands out the first queued report (by name) in chunks of at most n-1 bytes, the last ending with \f. */
int uniGetPrintData(int existsPrinter, char *buf, unsigned n)
{
    char p[PATH_MAX], name[300], *data;
    struct dirent **list;
    long len, k;
    int count;

    buf[0] = 0;
    pthread_mutex_lock(&mutex);
    loadConf();
    if (existsPrinter && isOpen() && n > 1) {
        if (!printFile[0] && !printDone && (count = scandir(path(p, "print"), &list, NULL, alphasort)) > 0) {
            for (k = count - 1; k >= 0; free(list[k--]))
                if (list[k]->d_name[0] != '.') {
                    snprintf(name, sizeof name, "print/%s", list[k]->d_name);
                    path(printFile, name);
                }
            free(list);
            printPos = 0;
        }
        printDone = 0;
        if (printFile[0] && (data = readAll(printFile, &len))) {
            if (!len || data[len - 1] != '\f')
                data[len++] = '\f';
            k = len - printPos < (long)n - 1 ? len - printPos : (long)n - 1;
            while (printPos + k < len && (data[printPos + k] & 0xC0) == 0x80)
                k--;
            memcpy(buf, data + printPos, k);
            buf[k] = 0;
            if ((printPos += k) >= len) {
                remove(printFile);
                printFile[0] = 0;
                printDone = 1;
            }
            free(data);
        } else
            printFile[0] = 0;
    }
    pthread_mutex_unlock(&mutex);
    return 0;
}

void uniSetPrintActive(int on)
{
    printActive = on;
}

int uniPrintActive(void)
{
    return printActive;
}
