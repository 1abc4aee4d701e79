/* Stand-in for the vendor's native RLS_CONINT library: opens the interface's serial port found by
   CON_OpenInterface and turns each call into one line request/answer with the device, one lock per connection. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <glob.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

enum { OK = 0, INVALID_HANDLE = 3, INVALID_ARGUMENT = 4, TIMEOUT = 0x1000, NOT_CONNECTED = 0x2000 };

typedef struct { int fd; pthread_mutex_t lock; } conn_t;

static void copy(char *dst, uint32_t max, const char *src)
{
    if (dst && max) snprintf(dst, max, "%s", src);
}

/* One command line out, one answer line back; "ERR <code>" answers become the code. */
static uint32_t exchange(int fd, const char *cmd, char *ans, uint32_t max)
{
    char buf[512];
    size_t n = 0;
    tcflush(fd, TCIOFLUSH);
    if (dprintf(fd, "%s\n", cmd) < 0) return NOT_CONNECTED;
    for (;;) {
        struct pollfd p = { fd, POLLIN, 0 };
        int r = poll(&p, 1, 1000);
        if (r == 0) return TIMEOUT;
        if (r > 0) r = read(fd, buf + n, 1);
        if (r < 0 && errno == EINTR) continue; /* Mono's garbage collector signals its threads */
        if (r != 1) return NOT_CONNECTED;
        if (buf[n] == '\n' || n == sizeof buf - 2) break;
        n++;
    }
    buf[n] = 0;
    copy(ans, max, buf);
    return strncmp(buf, "ERR ", 4) ? OK : (uint32_t)strtoul(buf + 4, NULL, 0);
}

/* Exported for the encoder library, which reaches the device through the connection handle. */
uint32_t CON_Request(void *h, const char *cmd, char *ans, uint32_t max)
{
    conn_t *c = h;
    if (!c) return INVALID_HANDLE;
    pthread_mutex_lock(&c->lock);
    uint32_t s = c->fd < 0 ? INVALID_HANDLE : exchange(c->fd, cmd, ans, max);
    pthread_mutex_unlock(&c->lock);
    return s;
}

static int open_port(const char *path)
{
    int fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK | O_CLOEXEC);
    struct termios t;
    if (fd >= 0 && tcgetattr(fd, &t) == 0) {
        cfmakeraw(&t);
        t.c_cflag |= CLOCAL | CREAD;
        tcsetattr(fd, TCSANOW, &t);
        fcntl(fd, F_SETFL, 0);
    }
    return fd;
}

uint32_t CON_OpenInterface(void **pp, uint32_t type, uint32_t comm, const char *cmd, const char *expected,
                           char *response, uint32_t max)
{
    const char *want = type == 0x100 ? "E201-9B" : type == 0x200 ? "Connection Box" : NULL;
    if (!pp) return INVALID_HANDLE;
    if (!want || comm > 1 || !cmd || strlen(cmd) != 1 || !strchr("srv", cmd[0])) return INVALID_ARGUMENT;
    glob_t g;
    uint32_t found = NOT_CONNECTED;
    glob("/dev/ttyUSB*", 0, NULL, &g);
    glob("/dev/ttyACM*", GLOB_APPEND, NULL, &g);
    for (size_t i = 0; i < g.gl_pathc && found; i++) {
        char ans[256], ver[256];
        int fd = open_port(g.gl_pathv[i]);
        if (fd < 0) continue;
        if (exchange(fd, "v", ver, sizeof ver) == OK && !strncmp(ver, want, strlen(want)) &&
            exchange(fd, cmd, ans, sizeof ans) == OK && (!expected || !*expected || !strcmp(ans, expected))) {
            conn_t *c = calloc(1, sizeof *c);
            c->fd = fd;
            pthread_mutex_init(&c->lock, NULL);
            *pp = c;
            copy(response, max, ans);
            found = OK;
        } else close(fd);
    }
    globfree(&g);
    return found;
}

/* The handle stays readable after closing: other threads of the caller may still use it, and
   then get INVALID_HANDLE. */
uint32_t CON_CloseInterface(void *h)
{
    conn_t *c = h;
    if (!c) return INVALID_HANDLE;
    pthread_mutex_lock(&c->lock);
    uint32_t s = c->fd < 0 ? INVALID_HANDLE : OK;
    if (c->fd >= 0) close(c->fd);
    c->fd = -1;
    pthread_mutex_unlock(&c->lock);
    return s;
}

uint32_t CON_GetInterfaceVersionString(void *h, char *out, uint32_t max) { return CON_Request(h, "v", out, max); }
uint32_t CON_GetInterfaceSerialString(void *h, char *out, uint32_t max) { return CON_Request(h, "s", out, max); }
uint32_t CON_VCP_WriteAscii(void *h, const char *cmd, char *out, uint32_t max) { return CON_Request(h, cmd, out, max); }
uint32_t CON_SetEncoderPwrOff(void *h) { return CON_Request(h, "OFF", NULL, 0); }

static uint32_t request_num(void *h, const char *cmd, uint64_t *a, uint64_t *b)
{
    char ans[64], *end;
    uint32_t s = CON_Request(h, cmd, ans, sizeof ans);
    if (s == OK && a) *a = strtoull(ans, &end, 0);
    if (s == OK && b) *b = strtoull(end, NULL, 0);
    return s;
}

uint32_t CON_SetEncoderPwrOn(void *h, uint32_t mv)
{
    char cmd[32];
    snprintf(cmd, sizeof cmd, "ON %u", mv);
    return CON_Request(h, cmd, NULL, 0);
}

uint32_t CON_SetEncoderCommunication(void *h, uint32_t mode)
{
    char cmd[32];
    snprintf(cmd, sizeof cmd, "COMM %u", mode);
    return CON_Request(h, cmd, NULL, 0);
}

uint32_t CON_GetSupplyInfo(void *h, uint32_t *ma, uint32_t *mv)
{
    uint64_t a, b;
    uint32_t s = request_num(h, "SUP", &a, &b);
    if (s == OK) *ma = a, *mv = b;
    return s;
}

/* The simulated interface has no reference encoder, so the reference position reads 0. */
uint32_t CON_BISS_ReadEncoder(void *h, uint64_t *frame, uint64_t *ref)
{
    uint32_t s = request_num(h, "F", frame, NULL);
    if (s == OK && ref) *ref = 0;
    return s;
}
