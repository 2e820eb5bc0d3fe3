/*
 * STAND-IN for the UHF reader module and its maker's driver library RLM.dll, which cannot be had
 * here. It is not the real driver: the build compiles it, off Windows only, into libRLM.so beside
 * the program, where Mono's DllImport of "RLM.dll" finds it. Only the functions that the program
 * calls are here.
 *
 * ConnectRLM(port) reads the text file <port>.txt in the folder that the environment variable
 * RLM_FIELD names (no such file: no reader on that port). The file holds, one item a line:
 *   serial <6 bytes hex>   version <a.b.c>   uid <12 bytes hex>   power <dBm>
 *   tag <EPC hex> <TID hex> <USER hex>        (one line a tag in the reader's field)
 * While connected, tag memory lives here: reads return it, writes change it. Bank 1 holds the
 * UII (PC word + EPC), bank 2 the TID, bank 3 USER. Inventory hands out the field's UIIs in turn;
 * the ...Single calls (the tag on the reader) take the tags in turn too. The access password is not
 * checked (the tags have none set). Error codes: 1 not connected, 2 no such tag, 3 past the end
 * of the bank.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERR_NOT_CONNECTED 1
#define ERR_NO_TAG 2
#define ERR_OVERRUN 3
#define MAX_TAGS 32
#define BANK_SIZE 128

typedef unsigned char u8;

struct tag
{
    u8 bank[4][BANK_SIZE];
    int size[4];
};

static int connected, inventory, nTags, invNext, singleNext;
static struct tag tags[MAX_TAGS];
static u8 serial[6], version[3], uid[12], power;

static int hexval(char c)
{
    return c <= '9' ? c - '0' : (c | 0x20) - 'a' + 10;
}

/* Two hex digits a byte, at most max bytes; returns the count. */
static int hex(const char *s, u8 *out, int max)
{
    int n = 0;
    while (n < max && isxdigit((u8)s[2 * n]) && isxdigit((u8)s[2 * n + 1]))
    {
        out[n] = hexval(s[2 * n]) << 4 | hexval(s[2 * n + 1]);
        n++;
    }
    return n;
}

/* Sets the EPC and the PC word's length bits (the top five: EPC length in words). */
static void set_epc(struct tag *t, const u8 *epc, int words)
{
    memcpy(t->bank[1] + 2, epc, words * 2);
    t->bank[1][0] = (t->bank[1][0] & 0x07) | words << 3;
    t->size[1] = 2 + words * 2;
}

static struct tag *find(const u8 *uii)
{
    int n = 2 + (uii[0] >> 3) * 2;
    for (int i = 0; i < nTags; i++)
        if (tags[i].size[1] == n && memcmp(tags[i].bank[1], uii, n) == 0)
            return &tags[i];
    return NULL;
}

/* The next tag of the field in turn after *next. Its UII goes to uii, its length to uiiLen. */
static struct tag *take(int *next, u8 *uii, u8 *uiiLen)
{
    if (nTags == 0)
        return NULL;
    struct tag *t = &tags[(*next)++ % nTags];
    memcpy(uii, t->bank[1], t->size[1]);
    *uiiLen = t->size[1];
    return t;
}

static int fail(u8 *err, int code)
{
    *err = code;
    return 0;
}

/* Checks ptr and len (words; 0 means to the end of the bank) and returns the byte count, or -1. */
static int span(struct tag *t, int bank, int ptr, int len)
{
    int size = bank < 4 ? t->size[bank] : 0;
    if (len == 0)
        len = size / 2 - ptr;
    return len < 0 || (ptr + len) * 2 > size ? -1 : len * 2;
}

static int read_bank(struct tag *t, int bank, int ptr, int len, u8 *data, u8 *dataLen, u8 *err)
{
    int n = span(t, bank, ptr, len);
    if (n < 0)
        return fail(err, ERR_OVERRUN);
    memcpy(data, t->bank[bank] + ptr * 2, n);
    *dataLen = n;
    *err = 0;
    return 1;
}

static int write_bank(struct tag *t, int bank, int ptr, int len, const u8 *data, u8 *err)
{
    int n = span(t, bank, ptr, len);
    if (n < 0 || len == 0)
        return fail(err, ERR_OVERRUN);
    memcpy(t->bank[bank] + ptr * 2, data, n);
    *err = 0;
    return 1;
}

int SelectBaudAndCrc(int baud, u8 crcLen)
{
    return baud > 0 && (crcLen == 1 || crcLen == 2);
}

int ConnectRLM(const char *port)
{
    char path[1024], line[1024], key[16], a[300], b[300], c[300];
    const char *dir = getenv("RLM_FIELD");
    snprintf(path, sizeof path, "%s/%s.txt", dir ? dir : ".", port);
    FILE *f = fopen(path, "r");
    if (f == NULL)
        return 0;
    memset(tags, 0, sizeof tags);
    nTags = invNext = singleNext = inventory = 0;
    while (fgets(line, sizeof line, f))
    {
        int k = sscanf(line, "%15s %299s %299s %299s", key, a, b, c);
        if (k >= 2 && strcmp(key, "serial") == 0)
            hex(a, serial, 6);
        else if (k >= 2 && strcmp(key, "version") == 0)
            sscanf(a, "%hhu.%hhu.%hhu", &version[0], &version[1], &version[2]);
        else if (k >= 2 && strcmp(key, "uid") == 0)
            hex(a, uid, 12);
        else if (k >= 2 && strcmp(key, "power") == 0)
            power = atoi(a);
        else if (k == 4 && strcmp(key, "tag") == 0 && nTags < MAX_TAGS)
        {
            struct tag *t = &tags[nTags++];
            u8 epc[62];
            set_epc(t, epc, hex(a, epc, 62) / 2);
            t->size[2] = hex(b, t->bank[2], BANK_SIZE);
            t->size[3] = hex(c, t->bank[3], BANK_SIZE);
        }
    }
    fclose(f);
    connected = 1;
    return 1;
}

int DisConnectRLM(void)
{
    if (!connected)
        return 0;
    connected = inventory = 0;
    return 1;
}

/* Q (the slot count) does not matter here: every tag in the field answers in turn. */
int Inventory(u8 flag, u8 q)
{
    if (!connected)
        return 0;
    inventory = 1;
    return 1;
}

int Stop(void)
{
    if (!connected)
        return 0;
    inventory = 0;
    return 1;
}

int GetUii(u8 *uii, u8 *len)
{
    return connected && inventory && take(&invNext, uii, len) != NULL;
}

int ReadData(const u8 *pwd, const u8 *uii, u8 bank, u8 ptr, u8 len, u8 *data, u8 *dataLen, u8 *err)
{
    if (!connected)
        return fail(err, ERR_NOT_CONNECTED);
    struct tag *t = find(uii);
    return t ? read_bank(t, bank, ptr, len, data, dataLen, err) : fail(err, ERR_NO_TAG);
}

int ReadDataSingle(const u8 *pwd, u8 bank, u8 ptr, u8 len, u8 *uii, u8 *uiiLen, u8 *data, u8 *dataLen, u8 *err)
{
    *uiiLen = 0;
    if (!connected)
        return fail(err, ERR_NOT_CONNECTED);
    struct tag *t = take(&singleNext, uii, uiiLen);
    return t ? read_bank(t, bank, ptr, len, data, dataLen, err) : fail(err, ERR_NO_TAG);
}

int WriteData(const u8 *pwd, const u8 *uii, u8 bank, u8 ptr, u8 len, const u8 *data, u8 *err)
{
    if (!connected)
        return fail(err, ERR_NOT_CONNECTED);
    struct tag *t = find(uii);
    return t ? write_bank(t, bank, ptr, len, data, err) : fail(err, ERR_NO_TAG);
}

int WriteDataSingle(const u8 *pwd, u8 bank, u8 ptr, u8 len, const u8 *data, u8 *uii, u8 *uiiLen, u8 *err)
{
    *uiiLen = 0;
    if (!connected)
        return fail(err, ERR_NOT_CONNECTED);
    struct tag *t = take(&singleNext, uii, uiiLen);
    return t ? write_bank(t, bank, ptr, len, data, err) : fail(err, ERR_NO_TAG);
}

/* An EPC of len words (the PC word holds at most 31); lenUii gets the new UII's byte count. */
static int write_epc(struct tag *t, u8 len, const u8 *data, u8 *lenUii)
{
    if (t == NULL || len > 31)
        return 0;
    set_epc(t, data, len);
    *lenUii = t->size[1];
    return 1;
}

int WriteEPC(const u8 *pwd, u8 len, const u8 *uii, const u8 *data, u8 *lenTid, u8 *lenUii)
{
    return connected && write_epc(find(uii), len, data, lenUii);
}

/* uii gets the UII that the tag on the reader had before the write. */
int WriteEPCSingle(const u8 *pwd, u8 len, u8 *uii, u8 *adrTid, const u8 *data, u8 *lenTid, u8 *lenUii)
{
    u8 uiiLen;
    return connected && write_epc(take(&singleNext, uii, &uiiLen), len, data, lenUii);
}

int GetVersion(u8 *serialOut, u8 *versionOut)
{
    if (!connected)
        return 0;
    memcpy(serialOut, serial, 6);
    memcpy(versionOut, version, 3);
    return 1;
}

int ReadUID(u8 *uidOut)
{
    if (!connected)
        return 0;
    memcpy(uidOut, uid, 12);
    return 1;
}

int GetPower(u8 *powerOut)
{
    if (!connected)
        return 0;
    *powerOut = power;
    return 1;
}

int SetPower(u8 powerIn)
{
    if (!connected)
        return 0;
    power = powerIn;
    return 1;
}
