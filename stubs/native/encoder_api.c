/* Stand-in for the vendor's native RLS_ENCODER_API library: each call asks the simulated encoder
   through the connection handle of the RLS_CONINT stand-in (CON_Request), sharing its lock. */
#include <inttypes.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

uint32_t CON_Request(void *h, const char *cmd, char *ans, uint32_t max);

enum { OK = 0, INVALID_HANDLE = 3 };

typedef struct { void *conn; } enc_t;

static uint32_t ask(void *h, const char *cmd, char *ans, uint32_t max)
{
    return h && ((enc_t *)h)->conn ? CON_Request(((enc_t *)h)->conn, cmd, ans, max) : INVALID_HANDLE;
}

static uint32_t num(void *h, const char *cmd, uint64_t *v)
{
    char ans[64];
    uint32_t s = ask(h, cmd, ans, sizeof ans);
    if (s == OK) *v = strtoull(ans, NULL, 0);
    return s;
}

/* Text answers are copied without a terminating NUL: the callers pass fixed-size byte buffers. */
static uint32_t text(void *h, const char *cmd, unsigned char *buf, uint32_t *size, uint32_t max)
{
    char ans[128];
    uint32_t s = ask(h, cmd, ans, sizeof ans);
    if (s != OK) return s;
    size_t n = strlen(ans) < max ? strlen(ans) : max;
    memcpy(buf, ans, n);
    *size = n;
    return OK;
}

uint32_t ENC_OpenInterface(void **pp, void *conn, unsigned char *pn, uint32_t *size, uint32_t max)
{
    if (!pp || !conn) return INVALID_HANDLE;
    enc_t probe = { conn };
    uint32_t s = text(&probe, "PN", pn, size, max);
    if (s == OK) {
        enc_t *e = malloc(sizeof *e);
        *e = probe;
        *pp = e;
    }
    return s;
}

/* Like a connection handle, a closed encoder handle stays readable and answers INVALID_HANDLE. */
void ENC_CloseInterface(void *h)
{
    if (h) ((enc_t *)h)->conn = NULL;
}

uint32_t ENC_BISS_ReadParams(void *h) { return ask(h, "PARAMS", NULL, 0); }

uint32_t ENC_BISS_GetParam(void *h, uint32_t id, uint32_t *hi, uint32_t *lo)
{
    char cmd[32];
    uint64_t v;
    snprintf(cmd, sizeof cmd, "GET %u", id);
    uint32_t s = num(h, cmd, &v);
    if (s == OK) *hi = v >> 32, *lo = (uint32_t)v;
    return s;
}

uint32_t ENC_BISS_WriteParam(void *h, uint32_t id, uint32_t hi, uint32_t lo)
{
    char cmd[64];
    snprintf(cmd, sizeof cmd, "SET %u %" PRIu64, id, (uint64_t)hi << 32 | lo);
    return ask(h, cmd, NULL, 0);
}

static uint32_t send1(void *h, const char *name, uint32_t v)
{
    char cmd[32];
    snprintf(cmd, sizeof cmd, "%s %u", name, v);
    return ask(h, cmd, NULL, 0);
}

uint32_t ENC_BISS_WriteKey(void *h, uint32_t key) { return send1(h, "KEY", key); }
uint32_t ENC_BISS_WriteCommand(void *h, uint32_t command) { return send1(h, "CMD", command); }

#define READ(fn, cmd, type) \
    uint32_t fn(void *h, type *out) { uint64_t v; uint32_t s = num(h, cmd, &v); if (s == OK) *out = (type)v; return s; }
READ(ENC_BISS_ReadEncoderStatus, "STATUS", uint32_t)
READ(ENC_BISS_ReadRlsEncoderSpeed, "SPEED", int32_t)
READ(ENC_BISS_ReadRlsSelfCalibrationStatus, "CAL", uint32_t)
READ(ENC_BISS_ReadRlsSignalLevel, "LEVEL", uint32_t)
READ(ENC_BISS_ReadRlsTemperature, "TEMP", int32_t)
READ(ENC_BISS_ReadRlsDeviceID, "DEVID", uint64_t)
READ(ENC_BISS_ReadRlsManufacturerID, "MANID", uint32_t)

uint32_t ENC_BISS_ReadRlsSerialNumber(void *h, unsigned char *buf, uint32_t *size, uint32_t max) { return text(h, "SN", buf, size, max); }
uint32_t ENC_BISS_ReadRlsPartNumber(void *h, unsigned char *buf, uint32_t *size, uint32_t max) { return text(h, "PN", buf, size, max); }
