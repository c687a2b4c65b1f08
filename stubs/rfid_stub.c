/* rfid_stub.c - a STAND-IN for the maker's "RFID DLL CODE.dll" together with the
 * UHF RFID reader behind it. It is NOT the real library and drives NO reader:
 * no serial port is touched; the "reader" is a state kept in memory for the
 * life of the process.
 *   gcc -shared -fPIC -O2 -o "RFID DLL CODE.dll" stubs/rfid_stub.c
 * Calls are cdecl. flag = 1 when the reader answered, 0 when not (NULL, unknown
 * or closed handle, NULL buffer, value out of range: then nothing changes).
 * Buffer layouts (BE = big-endian):
 *  Comport_Read buff[256]: one frame: ASCII upper-case hex of EPC (12 bytes),
 *    TID (12 bytes) or EPC then TID, as RS485 output says, then "\r\n";
 *    returns 1 and *length = 26 or 50; else returns 0, *length = 0.
 *  Read_Version buff[64]: [0] model "UHF-SA-RFID\0"; [32] firmware "V1.00\0",
 *    after a good update "V1.00-XXXX" (XXXX = the image's CRC16, hex).
 *  Check_RF_Setting buff: [0] 1 if power/sensitivity/frequencies/group/area
 *    changed since the last Set_Match (starts at 1), else 0.
 *  Read_Parameter buff[32]: [0] power dBm (0..30) [1] sensitivity magnitude
 *    (0..90, -x dBm) [2..3] delay ms BE [4] area (0..15) [5] group (0..25 =
 *    A..Z) [6] out1 [7] out2 [8] channel count.
 *    out1: bits0-1 RS485 output (0 none, 1 TID, 2 EPC, 3 EPC+TID), bit2 WG
 *    enable, bit3 WG type (0 EPC, 1 TID), bits4-6 WG length (0 WG26, 1 WG34,
 *    2 WG66). out2: bits0-2 WG offset bit, bits3-7 WG offset byte (0..11).
 *  Read_Parameter_Match buff[52*10], *count = channels; channel i at [i*10]:
 *    C1_1 C2_1 C3_1 RP1_hi RP1_lo C1_2 C2_2 C3_2 RP2_hi RP2_lo
 *    (C = capacitor codes, RP = reflected power; antenna 1, then antenna 2).
 *  Single_Match rows: channel indexes 0..count-1 of the Set_Freq list.
 *  Read_SameCardTime buff: [0] t (0..250).
 *  Read_Gen2 buff: [0] link_freq [1] miller [2] session [3] pilot tone
 *    [4] tari [5] q [6] repeat time.
 *  Read_472_WG buff: [0] en [1] tag [2] type [3] card_time [4..5] send_time BE.
 *  Send_Cmd recv (*read_len = capacity on entry): the sent bytes, then their
 *    CRC16 hi, lo; *read_len = send_len + 2, or 0 when no answer.
 *  RF_Update_Data: pieces are appended (max 1 MiB); length 0 ends the image:
 *    its last 2 bytes (BE) must be the CRC16 of the rest.
 *  CRC16 = CRC-16/MODBUS (init 0xFFFF, reflected poly 0xA001).
 * Tags: lines "EPC TID" (24 hex digits each) from $RFID_TAGS_FILE, else
 * tags.txt beside this library; '#' and blank lines ignored; the file is
 * re-read at each Inventory. At most one frame per 20 ms.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <ctype.h>

#define API __attribute__((visibility("default")))
#define NCH 52
#define MAXTAGS 1024
#define IMGCAP (1 << 20)

typedef struct { int Frequency_count; unsigned int Frequency_time; unsigned int frequency[52]; } TEST_Frequency_Info;

static struct {
    int init, open, rto, inv, test, rfchg, nch, ntag, next;
    int power, sens, delay, area, group, out1, out2, same, gen2[7], wg[5];
    int ch[NCH], c[NCH][2][3], rp[NCH][2];
    unsigned tcount, ttime, tfreq[NCH];
    double last;
    char ver[16];
    unsigned char tags[MAXTAGS][24];
    size_t imglen;
    unsigned char img[IMGCAP];
} R;

static int ok(void *h) { return h == (void *)&R && R.open; }
static void setf(int *f, int v) { if (f) *f = v; }
#define CHK(cond) do { if (!ok(h) || !(cond)) { setf(flag, 0); return; } } while (0)

static double now(void) {
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec * 1e-9;
}

static void nap(double s) {
    struct timespec t;
    if (s <= 0) return;
    t.tv_sec = (time_t)s;
    t.tv_nsec = (long)((s - (double)t.tv_sec) * 1e9);
    nanosleep(&t, NULL);
}

static unsigned crc16(const unsigned char *b, int n) {
    unsigned c = 0xFFFF;
    for (int i = 0; i < n; i++) {
        c ^= b[i];
        for (int k = 0; k < 8; k++) c = (c & 1) ? (c >> 1) ^ 0xA001 : c >> 1;
    }
    return c;
}

/* match values of every channel, from the settings */
static void calc(int matched) {
    for (int i = 0; i < R.nch; i++)
        for (int a = 1; a <= 2; a++) {
            int f = R.ch[i], A = R.area, P = R.power, *c = R.c[i][a - 1];
            int raw = 0x100 + (P * 37 + f * 53 + A * 11 + R.group * 7 + a * 29) % 0x300;
            if (matched) {                           /* matching never raises RP */
                R.rp[i][a - 1] = 0x40 + (f * 53 + a * 29 + P * 7) % 0x180;
                if (R.rp[i][a - 1] > raw) R.rp[i][a - 1] = raw;
                c[0] = (f * 3 + a * 19 + A * 5 + 100) & 0xFF;
                c[1] = (f * 9 + a * 31 + A * 2 + 150) & 0xFF;
                c[2] = (f * 13 + a * 7 + A * 11 + 200) & 0xFF;
            } else {
                R.rp[i][a - 1] = raw;
                c[0] = (f * 5 + a * 17 + A * 3) & 0xFF;
                c[1] = (f * 7 + a * 23 + A * 5 + 40) & 0xFF;
                c[2] = (f * 11 + a * 13 + A * 7 + 80) & 0xFF;
            }
        }
}

/* RF setting changed: match lost, Check_RF_Setting flag raised */
static void rf(int *v, int x) {
    if (*v != x) { *v = x; R.rfchg = 1; calc(0); }
}

static int inrange(const int *v, const int *mx, int n) {
    for (int i = 0; i < n; i++) if (v[i] < 0 || v[i] > mx[i]) return 0;
    return 1;
}

static int hex24(const char *s, unsigned char *out) {
    for (int i = 0; i < 24; i++) {
        int c = (unsigned char)s[i], v;
        if (!isxdigit(c)) return 0;
        v = isdigit(c) ? c - '0' : toupper(c) - 'A' + 10;
        if (i & 1) out[i / 2] |= v; else out[i / 2] = v << 4;
    }
    return !s[24] || isspace((unsigned char)s[24]);
}

static void load_tags(void) {
    char path[4096], line[512], *p;
    const char *e = getenv("RFID_TAGS_FILE"), *dir = "", *sl;
    int n = 0;
    Dl_info di;
    FILE *fp;
    if (e && *e) snprintf(path, sizeof path, "%s", e);
    else {
        if (dladdr((void *)&load_tags, &di) && di.dli_fname && (sl = strrchr(di.dli_fname, '/')))
            dir = di.dli_fname, n = (int)(sl - dir) + 1;
        snprintf(path, sizeof path, "%.*stags.txt", n, dir);
    }
    R.ntag = 0;
    if (!(fp = fopen(path, "r"))) return;
    while (R.ntag < MAXTAGS && fgets(line, sizeof line, fp)) {
        unsigned char *t = R.tags[R.ntag];
        for (p = line; isspace((unsigned char)*p); p++);
        if (!*p || *p == '#' || !hex24(p, t)) continue;
        for (p += 24; isspace((unsigned char)*p); p++);
        if (hex24(p, t + 12)) R.ntag++;
    }
    fclose(fp);
}

API void *Comport_Open(const char *port, int baud, int read_timeout_ms, int write_timeout_ms, int *flag) {
    (void)baud; (void)write_timeout_ms;
    if (!port || !*port) { setf(flag, 0); return NULL; }
    if (!R.init) {
        static const int g2[7] = {9, 1, 1, 0, 2, 4, 1}, wg[5] = {0, 0, 0, 10, 100};
        R.init = 1; R.power = 30; R.sens = 60; R.delay = 100; R.area = R.group = 0;
        R.out1 = 2; R.out2 = 0x08; R.same = 10; R.rfchg = 1; R.nch = NCH;
        for (int i = 0; i < NCH; i++) R.ch[i] = i;
        memcpy(R.gen2, g2, sizeof g2); memcpy(R.wg, wg, sizeof wg);
        strcpy(R.ver, "V1.00");
        calc(0);
    }
    R.open = 1;
    R.rto = read_timeout_ms > 0 ? read_timeout_ms : 0;
    setf(flag, 1);
    return &R;
}

API void Comport_Close(void *h) { if (h == (void *)&R) R.open = 0; }

API int Comport_Read(void *h, int *length, unsigned char *buff) {
    static const char hx[] = "0123456789ABCDEF";
    int n = 0, m = R.out1 & 3;
    double w;
    const unsigned char *t;
    if (length) *length = 0;
    if (!ok(h) || !length || !buff || !R.inv || !m || !R.ntag) return 0;
    if ((w = R.last + 0.020 - now()) > 0) {          /* too soon: wait, up to the read timeout */
        double to = R.rto / 1000.0;
        nap(w < to ? w : to);
        if (w > to) return 0;
    }
    R.last = now();
    t = R.tags[R.next];
    R.next = (R.next + 1) % R.ntag;
    for (int i = (m & 2) ? 0 : 12; i < ((m & 1) ? 24 : 12); i++) {   /* EPC t[0..11], TID t[12..23] */
        buff[n++] = hx[t[i] >> 4]; buff[n++] = hx[t[i] & 15];
    }
    buff[n++] = '\r'; buff[n++] = '\n';
    *length = n;
    return 1;
}

API void Clear_TRX_FIFO(void *h) { if (ok(h)) R.last = now(); }

API void CRC16(const unsigned char *buf, int size, int *crc) {
    if (crc) *crc = (int)(buf && size > 0 ? crc16(buf, size) : 0xFFFF);
}

API void Reader_Stop(void *h, int *flag) { CHK(1); R.inv = R.test = 0; setf(flag, 1); }

API void Inventory(void *h) {
    if (!ok(h)) return;
    load_tags();
    R.next = 0; R.inv = 1; R.test = 0; R.last = now();
}

API void Read_Version(void *h, unsigned char *buff, int *flag) {
    CHK(buff);
    memset(buff, 0, 64);
    strcpy((char *)buff, "UHF-SA-RFID");
    strcpy((char *)buff + 32, R.ver);
    setf(flag, 1);
}

API void Check_RF_Setting(void *h, unsigned char *buff, int *flag) {
    CHK(buff); buff[0] = R.rfchg; setf(flag, 1);
}

API void Set_Power(void *h, unsigned char power, int *flag) { CHK(power <= 30); rf(&R.power, power); setf(flag, 1); }
API void Set_Sensitivity(void *h, unsigned char db, int *flag) { CHK(db <= 90); rf(&R.sens, db); setf(flag, 1); }
API void Set_Delay(void *h, int ms, int *flag) { CHK(ms >= 0 && ms <= 65535); R.delay = ms; setf(flag, 1); }

API void Set_Freq(void *h, int count, const int *freq, int *flag) {
    CHK(count >= 1 && count <= NCH && freq);
    for (int i = 0; i < count; i++) CHK(freq[i] >= 0 && freq[i] < NCH);
    if (count != R.nch || memcmp(R.ch, freq, count * sizeof *freq)) {
        memcpy(R.ch, freq, count * sizeof *freq);
        R.nch = count; R.rfchg = 1; calc(0);
    }
    setf(flag, 1);
}

API void Set_Group_Area(void *h, unsigned char group, unsigned char area, int *flag) {
    CHK(group <= 25 && area <= 15);
    rf(&R.group, group); rf(&R.area, area);
    setf(flag, 1);
}

API void Set_Output(void *h, unsigned char out1, unsigned char out2, int *flag) {
    CHK(!(out1 & 0x80) && ((out1 >> 4) & 7) <= 2 && (out2 >> 3) <= 11);
    R.out1 = out1; R.out2 = out2;
    setf(flag, 1);
}

API void Read_Parameter(void *h, unsigned char *buff, int *flag) {
    CHK(buff);
    memset(buff, 0, 32);
    buff[0] = R.power; buff[1] = R.sens; buff[2] = R.delay >> 8; buff[3] = R.delay;
    buff[4] = R.area; buff[5] = R.group; buff[6] = R.out1; buff[7] = R.out2; buff[8] = R.nch;
    setf(flag, 1);
}

API void Read_Parameter_Match(void *h, unsigned char *buff, int *count, int *flag) {
    if (count) *count = 0;
    CHK(buff && count);
    for (int i = 0; i < R.nch; i++)
        for (int a = 0; a < 2; a++) {
            unsigned char *b = buff + i * 10 + a * 5;
            for (int k = 0; k < 3; k++) b[k] = R.c[i][a][k];
            b[3] = R.rp[i][a] >> 8; b[4] = R.rp[i][a];
        }
    *count = R.nch;
    setf(flag, 1);
}

/* matching takes the reader about 20 ms a channel */
API void Set_Match(void *h, int *flag) { CHK(1); nap(0.02 * R.nch); calc(1); R.rfchg = 0; setf(flag, 1); }

API void Single_Match(void *h, const unsigned char *rows, int count, int *flag) {
    CHK(rows && count >= 1);
    for (int i = 0; i < count; i++) CHK(rows[i] < R.nch);
    nap(0.25 * count);                            /* re-matching takes the reader a while a channel */
    for (int i = 0; i < count; i++)
        for (int a = 0; a < 2; a++) {
            int r = rows[i];
            R.rp[r][a] = R.rp[r][a] * 2 / 3;
            for (int k = 0; k < 3; k++) R.c[r][a][k] = (R.c[r][a][k] + k + 1) & 0xFF;
        }
    setf(flag, 1);
}

API void Set_SameCardTime(void *h, int t, int *flag) { CHK(t >= 0 && t <= 250); R.same = t; setf(flag, 1); }
API void Read_SameCardTime(void *h, unsigned char *buff, int *flag) { CHK(buff); buff[0] = R.same; setf(flag, 1); }

API void Set_Gen2(void *h, int link_freq, int miller, int session, int pilot_tone, int tari, int q, int repeat_time, int *flag) {
    static const int mx[7] = {15, 3, 3, 1, 2, 15, 255};
    int v[7] = {link_freq, miller, session, pilot_tone, tari, q, repeat_time};
    CHK(inrange(v, mx, 7));
    memcpy(R.gen2, v, sizeof v);
    setf(flag, 1);
}

API void Read_Gen2(void *h, unsigned char *buff, int *flag) {
    CHK(buff);
    for (int i = 0; i < 7; i++) buff[i] = R.gen2[i];
    setf(flag, 1);
}

API void Set_472_WG(void *h, int en, int tag, int type, int card_time, int send_time, int *flag) {
    static const int mx[5] = {1, 1, 2, 255, 65535};
    int v[5] = {en, tag, type, card_time, send_time};
    CHK(inrange(v, mx, 5));
    memcpy(R.wg, v, sizeof v);
    setf(flag, 1);
}

API void Read_472_WG(void *h, unsigned char *buff, int *flag) {
    CHK(buff);
    for (int i = 0; i < 4; i++) buff[i] = R.wg[i];
    buff[4] = R.wg[4] >> 8; buff[5] = R.wg[4];
    setf(flag, 1);
}

API void RF_Update_Erase(void *h, const unsigned char *image, int *flag) {
    (void)image;
    CHK(1); R.imglen = 0; setf(flag, 1);
}

API void RF_Update_Data(void *h, const unsigned char *data, int length, int *flag) {
    size_t n = R.imglen;
    int good;
    CHK(length >= 0 && (length == 0 || (data && (size_t)length <= IMGCAP - n)));
    if (length > 0) { memcpy(R.img + n, data, (size_t)length); R.imglen += (size_t)length; setf(flag, 1); return; }
    good = n >= 3 && crc16(R.img, (int)n - 2) == ((unsigned)R.img[n - 2] << 8 | R.img[n - 1]);
    if (good) snprintf(R.ver, sizeof R.ver, "V1.00-%04X", (unsigned)R.img[n - 2] << 8 | R.img[n - 1]);
    R.imglen = 0;
    setf(flag, good);
}

API void Send_Cmd(void *h, const unsigned char *send, int send_len, unsigned char *recv, int *read_len, int timeout) {
    int cap;
    unsigned c;
    if (!read_len) return;
    cap = *read_len; *read_len = 0;
    if (!ok(h) || !send || !recv || send_len <= 0 || timeout <= 0 || (long)send_len + 2 > cap) return;
    c = crc16(send, send_len);
    memmove(recv, send, (size_t)send_len);
    recv[send_len] = c >> 8; recv[send_len + 1] = c;
    *read_len = send_len + 2;
}

/* carrier test: stops inventory; runs until Reader_Stop (or Inventory) */
static int set_test(int n, unsigned t, const unsigned *f) {
    if (n < 1 || n > NCH || t < 1 || t > 65535 || !f) return 0;
    for (int i = 0; i < n; i++) if (f[i] < 840000 || f[i] > 960000) return 0;
    R.tcount = (unsigned)n; R.ttime = t;
    memcpy(R.tfreq, f, (size_t)n * sizeof *f);
    R.test = 1; R.inv = 0;
    return 1;
}

API void Set_TEST_Frequency(void *h, int count, unsigned int time_ms, const unsigned int *freq, int *flag) {
    setf(flag, ok(h) && set_test(count, time_ms, freq));
}

API void Set_USER_Frequency(void *h, TEST_Frequency_Info info, int *flag) {
    setf(flag, ok(h) && set_test(info.Frequency_count, info.Frequency_time, info.frequency));
}
