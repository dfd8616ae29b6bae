/* Stand-in for the vendor's native "where are you" search library ZalleviaWAY.dll (used by 230 WhereAreYouWrapper).
 * Instead of broadcasting on the network it asks the device stand-in whose UDP endpoint is given by the setting
 * (environment variable) WAY_STANDIN_ENDPOINT="127.0.0.1:port"; without it the search finds nothing.
 * Protocol to the stand-in (text): "WAY?" -> one datagram per device "WAY!|mac|ip|mask|driver|kernel|project|cpu|hardware";
 * "SETIP|mac|ip|mask" -> "OK" or "ERR". */
#include <arpa/inet.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <stdio.h>
#include <unistd.h>

typedef struct {
    char mac[18];
    char ip[16];
    char mask[16];
    char driver[64];
    char kernel[64];
    char project[64];
    char cpu[32];
    char hardware[32];
    int alive;
} WAYInfoV7;

#define MAX_DEVICES 100

static WAYInfoV7 found[MAX_DEVICES];
static int found_count = 0;
static uint16_t modification = 0;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t worker;
static volatile int running = 0;

static int endpoint(struct sockaddr_in *addr)
{
    const char *ep = getenv("WAY_STANDIN_ENDPOINT");
    char host[64];
    const char *colon;
    if (ep == NULL || (colon = strchr(ep, ':')) == NULL || (size_t)(colon - ep) >= sizeof(host))
        return 0;
    memcpy(host, ep, colon - ep);
    host[colon - ep] = 0;
    memset(addr, 0, sizeof(*addr));
    addr->sin_family = AF_INET;
    addr->sin_port = htons((uint16_t)atoi(colon + 1));
    return inet_pton(AF_INET, host, &addr->sin_addr) == 1;
}

static int open_socket(int timeout_ms)
{
    struct timeval tv;
    int s = socket(AF_INET, SOCK_DGRAM, 0);
    if (s < 0)
        return -1;
    tv.tv_sec = timeout_ms / 1000;
    tv.tv_usec = (timeout_ms % 1000) * 1000;
    setsockopt(s, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof(tv));
    return s;
}

static void copy_field(char *dst, size_t size, char **cursor)
{
    char *sep = strchr(*cursor, '|');
    size_t len = sep ? (size_t)(sep - *cursor) : strlen(*cursor);
    if (len >= size)
        len = size - 1;
    memcpy(dst, *cursor, len);
    dst[len] = 0;
    *cursor = sep ? sep + 1 : *cursor + strlen(*cursor);
}

static void add_answer(char *text)
{
    WAYInfoV7 info;
    char *cursor;
    int i;
    if (strncmp(text, "WAY!|", 5) != 0)
        return;
    memset(&info, 0, sizeof(info));
    cursor = text + 5;
    copy_field(info.mac, sizeof(info.mac), &cursor);
    copy_field(info.ip, sizeof(info.ip), &cursor);
    copy_field(info.mask, sizeof(info.mask), &cursor);
    copy_field(info.driver, sizeof(info.driver), &cursor);
    copy_field(info.kernel, sizeof(info.kernel), &cursor);
    copy_field(info.project, sizeof(info.project), &cursor);
    copy_field(info.cpu, sizeof(info.cpu), &cursor);
    copy_field(info.hardware, sizeof(info.hardware), &cursor);
    info.alive = 1;
    pthread_mutex_lock(&lock);
    for (i = 0; i < found_count; i++)
        if (strcmp(found[i].mac, info.mac) == 0)
            break;
    if (i < MAX_DEVICES) {
        found[i] = info;
        if (i == found_count)
            found_count++;
        modification++;
    }
    pthread_mutex_unlock(&lock);
}

static void *search(void *arg)
{
    struct sockaddr_in addr;
    char buffer[1024];
    int s;
    (void)arg;
    if (!endpoint(&addr))
        return NULL;
    s = open_socket(200);
    if (s < 0)
        return NULL;
    while (running) {
        int n;
        sendto(s, "WAY?", 4, 0, (struct sockaddr *)&addr, sizeof(addr));
        while (running && (n = (int)recv(s, buffer, sizeof(buffer) - 1, 0)) > 0) {
            buffer[n] = 0;
            add_answer(buffer);
        }
    }
    close(s);
    return NULL;
}

void SearchStart(void)
{
    if (running)
        return;
    running = 1;
    pthread_create(&worker, NULL, search, NULL);
}

void SearchStop(void)
{
    if (!running)
        return;
    running = 0;
    pthread_join(worker, NULL);
}

void SearchClear(void)
{
    pthread_mutex_lock(&lock);
    found_count = 0;
    modification++;
    pthread_mutex_unlock(&lock);
}

uint16_t SearchInfoCopyV7(WAYInfoV7 *devices, uint16_t cnt, uint16_t *mod)
{
    int n;
    pthread_mutex_lock(&lock);
    n = found_count < cnt ? found_count : cnt;
    memcpy(devices, found, n * sizeof(WAYInfoV7));
    if (mod)
        *mod = modification;
    pthread_mutex_unlock(&lock);
    return (uint16_t)n;
}

int SetIPAddress(const char *mac, const char *ip, const char *mask)
{
    struct sockaddr_in addr;
    char request[128], answer[16];
    int s, n;
    if (!endpoint(&addr))
        return -1;
    s = open_socket(1000);
    if (s < 0)
        return -1;
    snprintf(request, sizeof(request), "SETIP|%s|%s|%s", mac, ip, mask);
    sendto(s, request, strlen(request), 0, (struct sockaddr *)&addr, sizeof(addr));
    n = (int)recv(s, answer, sizeof(answer) - 1, 0);
    close(s);
    if (n <= 0)
        return -2;
    answer[n] = 0;
    return strcmp(answer, "OK") == 0 ? 0 : -3;
}
