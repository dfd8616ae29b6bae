/* Stand-in for the native CPX PROFINET firmware tool libraries (FMT_FB33.dll, FMT_E-PN.dll,
 * FMT_CTEU_PN.dll, FMT_AP-PN.dll): the same five entry points, talking to the CPX PROFINET node
 * stand-in over TCP on loopback. The communication parameter "TCPIP <address>" names the node;
 * the TCP port is FMT_STANDIN_PORT from the environment (default 8991). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdbool.h>
#include <unistd.h>
#include <dirent.h>
#include <arpa/inet.h>
#include <sys/socket.h>
#include <netinet/in.h>

#define MAX_DEVICES 16
static int sockets[MAX_DEVICES];

static int send_all(int s, const char *data, size_t len) {
    while (len > 0) {
        ssize_t n = send(s, data, len, 0);
        if (n <= 0) return -1;
        data += n; len -= (size_t)n;
    }
    return 0;
}

/* Reads one line (without the newline) into buf. */
static int read_line(int s, char *buf, size_t size) {
    size_t used = 0;
    for (;;) {
        char c;
        ssize_t n = recv(s, &c, 1, 0);
        if (n <= 0) return -1;
        if (c == '\n') break;
        if (used + 1 < size) buf[used++] = c;
    }
    buf[used] = 0;
    return (int)used;
}

static int valid(int id) { return id >= 0 && id < MAX_DEVICES && sockets[id] > 0; }

int FMT_DLL_Connect(const char *commParms, char *logon, unsigned *revision, unsigned *moduleCode, unsigned *subModuleCode) {
    char address[64];
    if (commParms == NULL || sscanf(commParms, "TCPIP %63s", address) != 1) return -13;
    struct sockaddr_in peer;
    memset(&peer, 0, sizeof(peer));
    peer.sin_family = AF_INET;
    const char *port = getenv("FMT_STANDIN_PORT");
    peer.sin_port = htons((unsigned short)(port ? atoi(port) : 8991));
    if (inet_pton(AF_INET, address, &peer.sin_addr) != 1) return -13;
    /* Loopback only. */
    if ((ntohl(peer.sin_addr.s_addr) >> 24) != 127) return -14;
    int id;
    for (id = 0; id < MAX_DEVICES && sockets[id] > 0; id++) ;
    if (id == MAX_DEVICES) return -90;
    int s = socket(AF_INET, SOCK_STREAM, 0);
    if (s < 0) return -14;
    if (connect(s, (struct sockaddr *)&peer, sizeof(peer)) != 0) { close(s); return -14; }
    char line[256];
    if (send_all(s, "HELLO\n", 6) != 0 || read_line(s, line, sizeof line) < 0) { close(s); return -15; }
    unsigned r = 0, m = 0, sm = 0;
    if (sscanf(line, "OK %u %u %u", &r, &m, &sm) != 3) { close(s); return -72; }
    *revision = r; *moduleCode = m; *subModuleCode = sm;
    if (logon) strcpy(logon, "");
    sockets[id] = s;
    return id;
}

int FMT_DLL_Disconnect(int id) {
    if (!valid(id)) return -91;
    close(sockets[id]);
    sockets[id] = 0;
    return 0;
}

int FMT_DLL_StartEx(int id, unsigned flags, const char *pathName, bool waitForConnection) {
    if (!valid(id)) return -91;
    DIR *dir = opendir(pathName);
    if (dir == NULL) return -61;
    struct dirent *entry;
    char file[4096] = "";
    while ((entry = readdir(dir)) != NULL) {
        size_t n = strlen(entry->d_name);
        if (n > 4 && strcmp(entry->d_name + n - 4, ".bin") == 0) {
            snprintf(file, sizeof file, "%s/%s", pathName, entry->d_name);
            break;
        }
    }
    closedir(dir);
    if (file[0] == 0) return -62;
    FILE *f = fopen(file, "rb");
    if (f == NULL) return -63;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *data = malloc(size > 0 ? (size_t)size : 1);
    if (fread(data, 1, (size_t)size, f) != (size_t)size) { fclose(f); free(data); return -63; }
    fclose(f);
    char line[256];
    snprintf(line, sizeof line, "DOWNLOAD %ld %u\n", size, flags);
    int failed = send_all(sockets[id], line, strlen(line)) || send_all(sockets[id], data, (size_t)size);
    free(data);
    if (failed || read_line(sockets[id], line, sizeof line) < 0) return -15;
    if (strncmp(line, "OK", 2) == 0) return 0;
    int code = 64;
    sscanf(line, "ERR %d", &code);
    return -code;
}

bool FMT_DLL_StatusEx(int id, int *error, unsigned *status, char *statusText, unsigned *percent) {
    if (!valid(id)) { *error = -91; return false; }
    char line[512];
    if (send_all(sockets[id], "STATUS\n", 7) != 0 || read_line(sockets[id], line, sizeof line) < 0) { *error = -15; return false; }
    int busy = 0, err = 0, consumed = 0;
    unsigned st = 0, pc = 0;
    if (sscanf(line, "%d %d %u %u %n", &busy, &err, &st, &pc, &consumed) < 4) { *error = -72; return false; }
    *error = err; *status = st; *percent = pc;
    if (statusText) { strncpy(statusText, line + consumed, 15); statusText[15] = 0; }
    return busy != 0;
}

unsigned FMT_DLL_CICommandEx(int id, char *command, char *response) {
    if (!valid(id)) return 91;
    char line[1024];
    snprintf(line, sizeof line, "CI %s\n", command);
    if (send_all(sockets[id], line, strlen(line)) != 0 || read_line(sockets[id], line, sizeof line) < 0) return 15;
    if (strncmp(line, "OK ", 3) == 0) { strncpy(response, line + 3, 999); response[999] = 0; return 0; }
    unsigned code = 72;
    sscanf(line, "ERR %u", &code);
    response[0] = 0;
    return code;
}
