/* Stand-in for the native ChipFind network scanner that part 204 (Galdavel.Common.ChipTool) wraps; mapped under Mono
 * by Galdavel.Common.ChipTool.dll.config. The real scanner asks the LAN for embedded-chip devices over UDP. Here the
 * devices are a small list of this library's own: a responder thread answers for them on a loopback UDP port (chosen
 * free when the control is created), and the scan thread asks that port, like the scanner asks the LAN.
 * Protocol (text): "CHIPFIND?" -> one datagram per device "CHIPFIND!|snr|name|dhcp|ip|netmask|gateway".
 * Functions: pw/px/py/qd (start, stop, active, modified) and kq (delete) of the control, qq/mk (sort item, sort) of its
 * device list, plus the creation and read-out calls the managed wrapper needs. */
#include <arpa/inet.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define MAX_DEVICES 64

typedef struct {
    uint32_t snr;
    int32_t dhcp;
    char name[64];
    char ip[16];
    char netmask[16];
    char gateway[16];
} DevDataRecord;

typedef struct {
    DevDataRecord items[MAX_DEVICES];
    int count;
    int sort_item;
    pthread_mutex_t lock;
} DevDataList;

typedef struct {
    DevDataList list;
    int responder_socket;
    uint16_t responder_port;
    pthread_t responder;
    pthread_t worker;
    volatile int stop_responder;
    volatile int stop_scan;
    volatile int scanning;
    volatile int modified;
} ChipControl;

/* The devices that answer on loopback. */
static const DevDataRecord own_devices[] = {
    { 1040, 0, "Press-Line-3", "127.0.0.13", "255.0.0.0", "127.0.0.1" },
    { 1007, 1, "Conveyor-1", "127.0.0.7", "255.0.0.0", "127.0.0.1" },
    { 1021, 0, "Labeler", "127.0.0.21", "255.0.0.0", "127.0.0.1" },
    { 1002, 1, "Gate-Controller", "127.0.0.2", "255.0.0.0", "127.0.0.1" },
};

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

static void *respond(void *arg)
{
    ChipControl *control = arg;
    char buffer[256];
    while (!control->stop_responder) {
        struct sockaddr_in from;
        socklen_t len = sizeof(from);
        ssize_t n = recvfrom(control->responder_socket, buffer, sizeof(buffer) - 1, 0, (struct sockaddr *)&from, &len);
        size_t i;
        if (n <= 0)
            continue;
        buffer[n] = 0;
        if (strcmp(buffer, "CHIPFIND?") != 0)
            continue;
        for (i = 0; i < sizeof(own_devices) / sizeof(own_devices[0]); i++) {
            const DevDataRecord *d = &own_devices[i];
            char answer[256];
            int m = snprintf(answer, sizeof(answer), "CHIPFIND!|%u|%s|%d|%s|%s|%s", d->snr, d->name, d->dhcp, d->ip,
                             d->netmask, d->gateway);
            sendto(control->responder_socket, answer, (size_t)m, 0, (struct sockaddr *)&from, len);
        }
    }
    return NULL;
}

static int next_field(char **cursor, char *dst, size_t size)
{
    char *sep;
    size_t len;
    if (*cursor == NULL)
        return 0;
    sep = strchr(*cursor, '|');
    len = sep ? (size_t)(sep - *cursor) : strlen(*cursor);
    if (len >= size)
        len = size - 1;
    memcpy(dst, *cursor, len);
    dst[len] = 0;
    *cursor = sep ? sep + 1 : NULL;
    return 1;
}

/* Adds a new device or updates a known one (by serial number); marks the list modified when anything changed. */
static void add_answer(ChipControl *control, char *text)
{
    DevDataRecord record;
    char number[16];
    char *cursor;
    int i;
    if (strncmp(text, "CHIPFIND!|", 10) != 0)
        return;
    cursor = text + 10;
    memset(&record, 0, sizeof(record));
    if (!next_field(&cursor, number, sizeof(number)))
        return;
    record.snr = (uint32_t)strtoul(number, NULL, 10);
    next_field(&cursor, record.name, sizeof(record.name));
    if (next_field(&cursor, number, sizeof(number)))
        record.dhcp = atoi(number);
    next_field(&cursor, record.ip, sizeof(record.ip));
    next_field(&cursor, record.netmask, sizeof(record.netmask));
    next_field(&cursor, record.gateway, sizeof(record.gateway));

    pthread_mutex_lock(&control->list.lock);
    for (i = 0; i < control->list.count; i++) {
        if (control->list.items[i].snr == record.snr)
            break;
    }
    if (i == control->list.count) {
        if (i < MAX_DEVICES) {
            control->list.items[i] = record;
            control->list.count++;
            control->modified = 1;
        }
    } else if (memcmp(&control->list.items[i], &record, sizeof(record)) != 0) {
        control->list.items[i] = record;
        control->modified = 1;
    }
    pthread_mutex_unlock(&control->list.lock);
}

static void *scan(void *arg)
{
    ChipControl *control = arg;
    struct sockaddr_in target;
    char buffer[256];
    int s = open_socket(200);
    memset(&target, 0, sizeof(target));
    target.sin_family = AF_INET;
    target.sin_port = htons(control->responder_port);
    target.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    while (s >= 0 && !control->stop_scan) {
        sendto(s, "CHIPFIND?", 9, 0, (struct sockaddr *)&target, sizeof(target));
        for (;;) {
            ssize_t n = recv(s, buffer, sizeof(buffer) - 1, 0);
            if (n <= 0)
                break;
            buffer[n] = 0;
            add_answer(control, buffer);
        }
    }
    if (s >= 0)
        close(s);
    control->scanning = 0;
    return NULL;
}

ChipControl *ChipControlCreate(void)
{
    struct sockaddr_in addr;
    socklen_t len = sizeof(addr);
    ChipControl *control = calloc(1, sizeof(ChipControl));
    if (control == NULL)
        return NULL;
    pthread_mutex_init(&control->list.lock, NULL);
    control->responder_socket = open_socket(200);
    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (control->responder_socket < 0 || bind(control->responder_socket, (struct sockaddr *)&addr, sizeof(addr)) != 0
        || getsockname(control->responder_socket, (struct sockaddr *)&addr, &len) != 0
        || pthread_create(&control->responder, NULL, respond, control) != 0) {
        if (control->responder_socket >= 0)
            close(control->responder_socket);
        pthread_mutex_destroy(&control->list.lock);
        free(control);
        return NULL;
    }
    control->responder_port = ntohs(addr.sin_port);
    return control;
}

int px(ChipControl *control);

/* Start scan: 0 when the scan runs (also when it already ran), -2 when its thread can't start. */
int pw(ChipControl *control)
{
    if (control->scanning)
        return 0;
    if (control->worker)
        px(control);
    control->stop_scan = 0;
    control->scanning = 1;
    if (pthread_create(&control->worker, NULL, scan, control) != 0) {
        control->scanning = 0;
        return -2;
    }
    return 0;
}

/* Stop scan: waits for the scan thread; 0 when it has ended, 1 when no scan ran. */
int px(ChipControl *control)
{
    if (!control->scanning && !control->worker)
        return 1;
    control->stop_scan = 1;
    pthread_join(control->worker, NULL);
    control->worker = 0;
    return 0;
}

unsigned char py(ChipControl *control)
{
    return control->scanning ? 1 : 0;
}

/* True once after the device list changed. */
unsigned char qd(ChipControl *control)
{
    int modified = control->modified;
    control->modified = 0;
    return modified ? 1 : 0;
}

/* Deleting destructor: stops the scan and the responder; frees the control when bit 0 of flags is set. */
void *kq(ChipControl *control, unsigned int flags)
{
    if (control->worker)
        px(control);
    control->stop_responder = 1;
    pthread_join(control->responder, NULL);
    close(control->responder_socket);
    pthread_mutex_destroy(&control->list.lock);
    if (flags & 1u)
        free(control);
    return control;
}

DevDataList *ChipControlDeviceList(ChipControl *control)
{
    return &control->list;
}

/* Sort item: the DDLSortItem number; only the fields this list holds (0..5) order it, others keep the order. */
void qq(DevDataList *list, int item)
{
    list->sort_item = item;
}

static uint32_t address(const char *text)
{
    struct in_addr a;
    return inet_pton(AF_INET, text, &a) == 1 ? ntohl(a.s_addr) : 0;
}

static int compare(const DevDataRecord *a, const DevDataRecord *b, int item)
{
    switch (item) {
    case 0: return a->snr < b->snr ? -1 : a->snr > b->snr;
    case 1: return strcmp(a->name, b->name);
    case 2: return a->dhcp - b->dhcp;
    case 3: return address(a->ip) < address(b->ip) ? -1 : address(a->ip) > address(b->ip);
    case 4: return address(a->netmask) < address(b->netmask) ? -1 : address(a->netmask) > address(b->netmask);
    case 5: return address(a->gateway) < address(b->gateway) ? -1 : address(a->gateway) > address(b->gateway);
    default: return 0;
    }
}

/* Sort: stable insertion sort by the sort item. */
void mk(DevDataList *list)
{
    int i, j;
    pthread_mutex_lock(&list->lock);
    for (i = 1; i < list->count; i++) {
        DevDataRecord current = list->items[i];
        for (j = i; j > 0 && compare(&list->items[j - 1], &current, list->sort_item) > 0; j--)
            list->items[j] = list->items[j - 1];
        list->items[j] = current;
    }
    pthread_mutex_unlock(&list->lock);
}

int DevDataListCount(DevDataList *list)
{
    int count;
    pthread_mutex_lock(&list->lock);
    count = list->count;
    pthread_mutex_unlock(&list->lock);
    return count;
}

/* Copies entry index into record; 0 when there is no such entry. */
int DevDataListGet(DevDataList *list, int index, DevDataRecord *record)
{
    int found = 0;
    pthread_mutex_lock(&list->lock);
    if (index >= 0 && index < list->count) {
        *record = list->items[index];
        found = 1;
    }
    pthread_mutex_unlock(&list->lock);
    return found;
}
