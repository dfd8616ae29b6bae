/* Stand-in for the vendor's native NetConfig.dll (PLC network scan and IP configuration, called by ControlInterface's
 * PLCScanWrapper, part 124). Instead of a multicast on the network it asks the controllers whose UDP endpoints the
 * setting (environment variable) NETCONFIG_STANDIN_ENDPOINT names, "127.0.0.1:port" or several separated by commas;
 * without it a search finds nothing. The text protocol is the one stubs/CmxrControllerStandIn answers:
 *   "SEARCH" -> "PLC|name|ip|device|mac|package|serial|state" per PLC, then "END"
 *   "GETIP|mac" -> "OK|name|ip|subnet|gateway|multireply|dhcp";  "SETIP|mac|name|ip|subnet|gateway|multi|dhcp" -> "OK"
 *   "TIME|mac|seconds" ("" = every PLC) -> "OK";  "REBOOT|mac" -> "OK";  "ERR" on failure.
 * Results: 1 OK, 0 failed (the values of ControlInterface.PLCScanResult). */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#define MAX_STR 32
#define MAX_KEY 64
#define MAX_PLCS 256
#define MAX_ENDPOINTS 16
#define STRUCT_ID_V1 0xceba1044u
#define STRUCT_ID_V2 0xceba2044u

typedef struct { char name[MAX_STR], ip[MAX_STR], device[MAX_STR], mac[MAX_STR], package[MAX_STR], serial[MAX_STR]; } PlcInfoV1;
typedef struct { char name[MAX_STR], ip[MAX_STR], device[MAX_STR], mac[MAX_STR], package[MAX_STR], serial[MAX_STR], state[MAX_STR]; } PlcInfoV2;

typedef struct {
    uint32_t structId;
    uint32_t progress;
    uint32_t found;
    uint32_t maxPlcs;
    uint32_t timeout;
    char searchKey[MAX_KEY];
    union { PlcInfoV1 v1[MAX_PLCS]; PlcInfoV2 v2[MAX_PLCS]; } plcs;
} SearchRequest;

static int endpoints(struct sockaddr_in *out, int max)
{
    const char *setting = getenv("NETCONFIG_STANDIN_ENDPOINT");
    char copy[512], *item, *save = NULL;
    int n = 0;
    if (setting == NULL || strlen(setting) >= sizeof(copy))
        return 0;
    strcpy(copy, setting);
    for (item = strtok_r(copy, ",", &save); item != NULL && n < max; item = strtok_r(NULL, ",", &save)) {
        char *colon = strrchr(item, ':');
        if (colon == NULL)
            continue;
        *colon = 0;
        memset(&out[n], 0, sizeof(out[n]));
        out[n].sin_family = AF_INET;
        out[n].sin_port = htons((uint16_t)atoi(colon + 1));
        if (inet_pton(AF_INET, item, &out[n].sin_addr) == 1)
            n++;
    }
    return n;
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

static void copy_field(char *dst, const char *src)
{
    strncpy(dst, src != NULL ? src : "", MAX_STR - 1);
    dst[MAX_STR - 1] = 0;
}

/* Splits "a|b|c" in place; returns the number of fields. */
static int split(char *text, char **fields, int max)
{
    int n = 0;
    char *p = text;
    while (n < max) {
        fields[n++] = p;
        p = strchr(p, '|');
        if (p == NULL)
            break;
        *p++ = 0;
    }
    return n;
}

/* Sends a request to every endpoint and returns the first answer in reply (1), or 0. */
static int ask(const char *request, char *reply, size_t size)
{
    struct sockaddr_in to[MAX_ENDPOINTS];
    int count = endpoints(to, MAX_ENDPOINTS), i;
    for (i = 0; i < count; i++) {
        int s = open_socket(2000);
        ssize_t got;
        if (s < 0)
            continue;
        sendto(s, request, strlen(request), 0, (struct sockaddr *)&to[i], sizeof(to[i]));
        got = recv(s, reply, size - 1, 0);
        close(s);
        if (got > 0) {
            reply[got] = 0;
            if (strncmp(reply, "OK", 2) == 0)
                return 1;
        }
    }
    return 0;
}

static int starts_with_ci(const char *text, const char *key)
{
    return strncasecmp(text, key, strlen(key)) == 0;
}

int SearchPLC(SearchRequest *request)
{
    struct sockaddr_in to[MAX_ENDPOINTS];
    int count, i, open_count = 0;
    int sockets[MAX_ENDPOINTS];
    int done[MAX_ENDPOINTS];
    struct timeval start, now;
    uint32_t max, timeout_ms;
    if (request == NULL || (request->structId != STRUCT_ID_V1 && request->structId != STRUCT_ID_V2))
        return 0;
    max = request->maxPlcs > MAX_PLCS ? MAX_PLCS : request->maxPlcs;
    timeout_ms = request->timeout * 1000u;
    request->found = 0;
    request->progress = 0;
    count = endpoints(to, MAX_ENDPOINTS);
    for (i = 0; i < count; i++) {
        sockets[i] = open_socket(100);
        done[i] = sockets[i] < 0;
        if (!done[i]) {
            sendto(sockets[i], "SEARCH", 6, 0, (struct sockaddr *)&to[i], sizeof(to[i]));
            open_count++;
        }
    }
    gettimeofday(&start, NULL);
    /* Replies are taken until every asked controller has said END or the search time is over. */
    while (open_count > 0) {
        uint32_t elapsed;
        gettimeofday(&now, NULL);
        elapsed = (uint32_t)((now.tv_sec - start.tv_sec) * 1000 + (now.tv_usec - start.tv_usec) / 1000);
        request->progress = elapsed / 1000;
        if (elapsed >= timeout_ms)
            break;
        for (i = 0; i < count; i++) {
            char reply[512], *f[8];
            ssize_t got;
            if (done[i])
                continue;
            got = recv(sockets[i], reply, sizeof(reply) - 1, 0);
            if (got <= 0)
                continue;
            reply[got] = 0;
            if (strcmp(reply, "END") == 0) {
                done[i] = 1;
                open_count--;
                continue;
            }
            if (split(reply, f, 8) != 8 || strcmp(f[0], "PLC") != 0 || request->found >= max)
                continue;
            if (request->searchKey[0] != 0 && !starts_with_ci(f[1], request->searchKey) && !starts_with_ci(f[2], request->searchKey))
                continue;
            if (request->structId == STRUCT_ID_V2) {
                PlcInfoV2 *p = &request->plcs.v2[request->found];
                copy_field(p->name, f[1]); copy_field(p->ip, f[2]); copy_field(p->device, f[3]); copy_field(p->mac, f[4]);
                copy_field(p->package, f[5]); copy_field(p->serial, f[6]); copy_field(p->state, f[7]);
            } else {
                PlcInfoV1 *p = &request->plcs.v1[request->found];
                copy_field(p->name, f[1]); copy_field(p->ip, f[2]); copy_field(p->device, f[3]); copy_field(p->mac, f[4]);
                copy_field(p->package, f[5]); copy_field(p->serial, f[6]);
            }
            request->found++;
        }
    }
    for (i = 0; i < count; i++)
        if (sockets[i] >= 0)
            close(sockets[i]);
    return 1;
}

int GetIPConfig(const char *mac, char *name, char *ip, char *subnet, char *gateway, uint32_t *multireply, uint32_t *dhcp)
{
    char request[128], reply[512], *f[7];
    name[0] = ip[0] = subnet[0] = gateway[0] = 0;
    *multireply = *dhcp = 0;
    if (mac == NULL || mac[0] == 0 || strlen(mac) > 64)
        return 0;
    snprintf(request, sizeof(request), "GETIP|%s", mac);
    if (!ask(request, reply, sizeof(reply)) || split(reply, f, 7) != 7)
        return 0;
    copy_field(name, f[1]); copy_field(ip, f[2]); copy_field(subnet, f[3]); copy_field(gateway, f[4]);
    *multireply = (uint32_t)atoi(f[5]);
    *dhcp = (uint32_t)atoi(f[6]);
    return 1;
}

int SetIPConfig(const char *mac, const char *name, const char *ip, const char *subnet, const char *gateway, uint32_t multireply, uint32_t dhcp)
{
    char request[512], reply[64];
    if (mac == NULL || mac[0] == 0)
        return 0;
    snprintf(request, sizeof(request), "SETIP|%s|%s|%s|%s|%s|%u|%u", mac, name ? name : "", ip ? ip : "", subnet ? subnet : "",
             gateway ? gateway : "", multireply ? 1u : 0u, dhcp ? 1u : 0u);
    return ask(request, reply, sizeof(reply));
}

int TimeSync(const char *mac, uint32_t seconds)
{
    char request[128], reply[64];
    snprintf(request, sizeof(request), "TIME|%s|%u", mac ? mac : "", seconds);
    return ask(request, reply, sizeof(reply));
}

int InitiateReboot(const char *mac)
{
    char request[128], reply[64];
    if (mac == NULL || mac[0] == 0)
        return 0;
    snprintf(request, sizeof(request), "REBOOT|%s", mac);
    return ask(request, reply, sizeof(reply));
}

int GetDLLVersion(void)
{
    return 0x0100;
}
