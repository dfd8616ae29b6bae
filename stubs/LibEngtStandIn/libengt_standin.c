/* Stand-in for the native ENGT stack libengt.dll that part 019 (Zallevia.Engt.LibEngtWrapper, DllStaticAccess) calls,
   mapped under Mono by Zallevia.Engt.LibEngtWrapper.dll.config (also kernel32's LoadLibrary, which the wrapper calls
   to preload the library). It does the stack's work with the callbacks the wrapper registers:
   - the router scan asks the technology scanner callback for every registered address and keeps a lookup table
     (hop address per socket address, kept across scans);
   - a request is queued as an ENGT frame (below) and handed to the technology sender callback by the process call;
   - received bytes (engt_process_frame) are put together into frames per source address; a response goes to the
     payload handler registered for its payload type, with the session the request got;
   - a session without response after its timeout ends with an ENGT status payload (response timeout);
   - the registered mutex callbacks guard the lookup table and sessions, the send queue and the receive buffers.
   ENGT frame on the wire (little endian): "ENGT", kind (1 request, 2 response), 0, session (u16), payload type (u16),
   hop count (u16), hops (u16 each), payload length (u16), payload. The device stand-in (stubs/EngtGatewayStandIn)
   speaks the same framing. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

#pragma pack(push, 1)
typedef struct { uint8_t major; uint8_t minor; } engt_version_t;
typedef struct { uint32_t ipv4; uint16_t port; } engt_socket_address_t;
typedef struct {
    uint16_t addr_type;
    uint8_t interface_id;
    uint8_t engp_enabled;
    engt_version_t engt_version;
    engt_socket_address_t socket_address;
} engt_tech_address_t;
typedef struct { uint16_t hop_count; uint16_t hops[8]; } engt_path_t;
typedef struct { uint16_t hop_addr; uint8_t interface_id; engt_tech_address_t tech; } engt_lut_entry_t;
#pragma pack(pop)

typedef int (*engt_cb_payload_t)(void *driver, uint16_t session, uint16_t payload_type, void *payload, uint16_t len, void *context);
typedef int (*engt_cb_scanner_t)(engt_tech_address_t *my_address, uint8_t *override_logic_address, uint16_t *overridden_logic_address, void *context);
typedef int (*engt_cb_sender_t)(uint16_t local_sid, engt_tech_address_t *destination, void *tech_session, int mapping_type, void *data, int data_len, void *context);
typedef int (*engt_cb_mutex_t)(void *context);

#define MAX_HANDLERS 8
#define MAX_LUT 32
#define MAX_SESSIONS 256
#define MAX_QUEUE 256
#define MAX_SOURCES 32
#define FRAME_MAGIC "ENGT"
#define KIND_REQUEST 1
#define KIND_RESPONSE 2
#define PAYLOAD_ENGT_STATUS 0xFF
#define STATUS_HOP_UNREACHABLE 3
#define STATUS_RESPONSE_TIMEOUT 8
#define SCANNER_ADDRESS_FOUND 0xC011
#define LUT_MORE_ENTRIES 0xE0B0
#define LUT_READ_FINISHED 0xE0B1
#define MIN_BUFFER_SIZE 4096

typedef struct { uint16_t type; engt_cb_payload_t handler; } handler_t;
typedef struct { int used; uint16_t hop_addr; engt_tech_address_t tech; } lut_t;
typedef struct { int used; uint16_t session; int remaining_ms; } session_t;
typedef struct { uint16_t session; engt_tech_address_t dest; uint8_t *frame; int len; } queued_t;
typedef struct { int used; uint32_t ipv4; uint16_t port; uint8_t *data; int len; } source_t;

typedef struct {
    int initialized;
    uint64_t uid;
    int tech_type;
    int interface_id;
    engt_cb_sender_t sender;
    engt_cb_scanner_t scanner;
    engt_cb_mutex_t data_lock, data_release, queue_lock, queue_release, rx_lock, rx_release;
    handler_t handlers[MAX_HANDLERS];
    int handler_count;
    lut_t lut[MAX_LUT];           /* current lookup table, rebuilt by every scan */
    lut_t known[MAX_LUT];         /* hop address given to each socket address so far */
    uint16_t next_hop;
    int lut_reader;
    session_t sessions[MAX_SESSIONS];
    uint16_t next_session;
    queued_t queue[MAX_QUEUE];
    int queue_count;
    source_t sources[MAX_SOURCES];
} driver_t;

static driver_t the_driver;
static uint8_t the_buffer[MIN_BUFFER_SIZE];

static void lock(engt_cb_mutex_t cb, driver_t *d) { if (cb) cb(d); }

static void put_u16(uint8_t *p, uint16_t v) { p[0] = (uint8_t)v; p[1] = (uint8_t)(v >> 8); }
static uint16_t get_u16(const uint8_t *p) { return (uint16_t)(p[0] | (p[1] << 8)); }

static engt_cb_payload_t find_handler(driver_t *d, uint16_t type)
{
    for (int i = 0; i < d->handler_count; i++)
        if (d->handlers[i].type == type) return d->handlers[i].handler;
    return NULL;
}

/* Hands a status payload to the handler of status frames, as for a response that can't come. */
static void deliver_status(driver_t *d, uint16_t session, uint16_t status)
{
    uint8_t payload[2];
    put_u16(payload, status);
    engt_cb_payload_t handler = find_handler(d, PAYLOAD_ENGT_STATUS);
    if (handler) handler(d, session, PAYLOAD_ENGT_STATUS, payload, 2, d);
}

/* Takes the session out of the table; 1 if it was still open. */
static int close_session(driver_t *d, uint16_t session)
{
    int found = 0;
    lock(d->data_lock, d);
    for (int i = 0; i < MAX_SESSIONS; i++) {
        if (d->sessions[i].used && d->sessions[i].session == session) {
            d->sessions[i].used = 0;
            found = 1;
            break;
        }
    }
    lock(d->data_release, d);
    return found;
}

static void reset(driver_t *d)
{
    for (int i = 0; i < d->queue_count; i++) free(d->queue[i].frame);
    for (int i = 0; i < MAX_SOURCES; i++) free(d->sources[i].data);
    memset(d, 0, sizeof(*d));
}

EXPORT void *LoadLibrary(const char *path) { (void)path; return &the_driver; }

EXPORT void *engt_helper_get_driver(void) { return &the_driver; }
EXPORT int engt_helper_get_driver_size(void) { return (int)sizeof(driver_t); }
EXPORT void *engt_helper_get_buffer(void) { return the_buffer; }
EXPORT int engt_get_engt_driver_min_buffer_size(void) { return MIN_BUFFER_SIZE; }

EXPORT int engt_lib_init(driver_t *d, const void *uid, uint8_t uid_size, void *buffer, uint32_t buffer_size)
{
    if (d == NULL || buffer == NULL || buffer_size < MIN_BUFFER_SIZE) return -1;
    reset(d);
    if (uid != NULL && uid_size <= sizeof(d->uid)) memcpy(&d->uid, uid, uid_size);
    d->next_hop = 1;
    d->next_session = 1;
    d->initialized = 1;
    return 0;
}

EXPORT int engt_lib_deinit(driver_t *d)
{
    if (d == NULL) return -1;
    reset(d);
    return 0;
}

EXPORT int engt_init_mutex_api(driver_t *d, engt_cb_mutex_t data_lock, engt_cb_mutex_t data_release,
                               engt_cb_mutex_t queue_lock, engt_cb_mutex_t queue_release,
                               engt_cb_mutex_t rx_lock, engt_cb_mutex_t rx_release)
{
    if (d == NULL || !d->initialized) return -1;
    d->data_lock = data_lock; d->data_release = data_release;
    d->queue_lock = queue_lock; d->queue_release = queue_release;
    d->rx_lock = rx_lock; d->rx_release = rx_release;
    return 0;
}

EXPORT int engt_router_init_tech(driver_t *d, int tech_type, engt_cb_sender_t sender, engt_cb_scanner_t scanner, int interface_id)
{
    if (d == NULL || !d->initialized || sender == NULL || scanner == NULL) return -1;
    d->tech_type = tech_type;
    d->sender = sender;
    d->scanner = scanner;
    d->interface_id = interface_id;
    return 0;
}

EXPORT int engt_register_payload_handler(driver_t *d, uint16_t payload_type, engt_cb_payload_t handler)
{
    if (d == NULL || !d->initialized || handler == NULL) return -1;
    for (int i = 0; i < d->handler_count; i++) {
        if (d->handlers[i].type == payload_type) { d->handlers[i].handler = handler; return 0; }
    }
    if (d->handler_count >= MAX_HANDLERS) return -1;
    d->handlers[d->handler_count].type = payload_type;
    d->handlers[d->handler_count].handler = handler;
    d->handler_count++;
    return 0;
}

/* Asks the scanner for every address it knows (it answers "found" until it has no more) and rebuilds the table. */
EXPORT int engt_router_scan_networks(driver_t *d)
{
    if (d == NULL || !d->initialized || d->scanner == NULL) return -1;
    lut_t found[MAX_LUT];
    int count = 0;
    for (int guard = 0; guard < MAX_LUT + 1; guard++) {
        engt_tech_address_t address;
        uint8_t override_logic_address = 0;
        uint16_t overridden_logic_address = 0;
        memset(&address, 0, sizeof(address));
        int ret = d->scanner(&address, &override_logic_address, &overridden_logic_address, d);
        if (ret != SCANNER_ADDRESS_FOUND) break;
        if (count >= MAX_LUT) continue;
        found[count].used = 1;
        found[count].tech = address;
        found[count].hop_addr = override_logic_address ? overridden_logic_address : 0;
        count++;
    }

    lock(d->data_lock, d);
    memset(d->lut, 0, sizeof(d->lut));
    for (int i = 0; i < count; i++) {
        lut_t *known = NULL;
        for (int k = 0; k < MAX_LUT; k++) {
            if (d->known[k].used && d->known[k].tech.socket_address.ipv4 == found[i].tech.socket_address.ipv4
                && d->known[k].tech.socket_address.port == found[i].tech.socket_address.port) { known = &d->known[k]; break; }
        }
        if (known == NULL) {
            for (int k = 0; k < MAX_LUT; k++) {
                if (!d->known[k].used) {
                    known = &d->known[k];
                    known->used = 1;
                    known->hop_addr = d->next_hop++;
                    break;
                }
            }
        }
        if (known == NULL) continue;
        known->tech = found[i].tech;
        if (found[i].hop_addr != 0) known->hop_addr = found[i].hop_addr;
        d->lut[i] = *known;
    }
    d->lut_reader = 0;
    lock(d->data_release, d);
    return 0;
}

EXPORT int engt_user_da_reset_lut_reader(driver_t *d)
{
    if (d == NULL || !d->initialized) return -1;
    d->lut_reader = 0;
    return 0;
}

EXPORT int engt_user_da_get_next_lut_entry(driver_t *d, engt_lut_entry_t *entry)
{
    if (d == NULL || !d->initialized || entry == NULL) return -1;
    int ret = 0;
    lock(d->data_lock, d);
    int count = 0;
    while (count < MAX_LUT && d->lut[count].used) count++;
    if (d->lut_reader < count) {
        lut_t *l = &d->lut[d->lut_reader++];
        entry->hop_addr = l->hop_addr;
        entry->interface_id = l->tech.interface_id;
        entry->tech = l->tech;
        ret = d->lut_reader < count ? LUT_MORE_ENTRIES : LUT_READ_FINISHED;
    }
    lock(d->data_release, d);
    return ret;
}

EXPORT int engt_helper_get_queue_count(driver_t *d)
{
    if (d == NULL) return 0;
    lock(d->queue_lock, d);
    int count = d->queue_count;
    lock(d->queue_release, d);
    return count;
}

EXPORT int engt_send_request(driver_t *d, const engt_path_t *path, uint16_t payload_type, const uint8_t *payload,
                             uint16_t payload_len, uint16_t *session, uint16_t session_timeout)
{
    if (session) *session = 0;
    if (d == NULL || !d->initialized || path == NULL || session == NULL || path->hop_count == 0 || path->hop_count > 8) return -1;
    if (payload_len > 0 && payload == NULL) return -1;

    lock(d->data_lock, d);
    lut_t *gateway = NULL;
    for (int i = 0; i < MAX_LUT; i++)
        if (d->lut[i].used && d->lut[i].hop_addr == path->hops[0]) { gateway = &d->lut[i]; break; }
    session_t *slot = NULL;
    for (int i = 0; gateway && i < MAX_SESSIONS; i++)
        if (!d->sessions[i].used) { slot = &d->sessions[i]; break; }
    engt_tech_address_t dest;
    uint16_t sid = 0;
    if (gateway && slot) {
        dest = gateway->tech;
        sid = d->next_session++;
        if (d->next_session == 0) d->next_session = 1;
        slot->used = 1;
        slot->session = sid;
        slot->remaining_ms = session_timeout;
    }
    lock(d->data_release, d);
    if (gateway == NULL) return -0x7011;   /* the path's first hop is no gateway of the table */
    if (slot == NULL) return -0x7013;      /* no free session */

    int len = 4 + 2 + 2 + 2 + 2 + 2 * path->hop_count + 2 + payload_len;
    uint8_t *frame = (uint8_t *)malloc((size_t)len);
    if (frame == NULL) { close_session(d, sid); return -1; }
    uint8_t *p = frame;
    memcpy(p, FRAME_MAGIC, 4); p += 4;
    *p++ = KIND_REQUEST; *p++ = 0;
    put_u16(p, sid); p += 2;
    put_u16(p, payload_type); p += 2;
    put_u16(p, path->hop_count); p += 2;
    for (int i = 0; i < path->hop_count; i++) { put_u16(p, path->hops[i]); p += 2; }
    put_u16(p, payload_len); p += 2;
    if (payload_len) memcpy(p, payload, payload_len);

    lock(d->queue_lock, d);
    int queued = d->queue_count < MAX_QUEUE;
    if (queued) {
        d->queue[d->queue_count].session = sid;
        d->queue[d->queue_count].dest = dest;
        d->queue[d->queue_count].frame = frame;
        d->queue[d->queue_count].len = len;
        d->queue_count++;
    }
    lock(d->queue_release, d);
    if (!queued) { free(frame); close_session(d, sid); return -0x7023; }

    *session = sid;
    return 0;
}

/* Sends the queued frames, then ends the sessions whose time ran out. */
EXPORT int engt_lib_process_var_interval(driver_t *d, uint16_t elapsed_ms)
{
    if (d == NULL || !d->initialized) return -1;
    for (;;) {
        queued_t item;
        lock(d->queue_lock, d);
        int have = d->queue_count > 0;
        if (have) {
            item = d->queue[0];
            memmove(&d->queue[0], &d->queue[1], sizeof(queued_t) * (size_t)(d->queue_count - 1));
            d->queue_count--;
        }
        lock(d->queue_release, d);
        if (!have) break;
        int ret = d->sender ? d->sender(item.session, &item.dest, NULL, 0, item.frame, item.len, d) : -1;
        free(item.frame);
        if (ret != 0 && close_session(d, item.session))
            deliver_status(d, item.session, STATUS_HOP_UNREACHABLE);
    }

    uint16_t expired[MAX_SESSIONS];
    int expired_count = 0;
    lock(d->data_lock, d);
    for (int i = 0; i < MAX_SESSIONS; i++) {
        if (!d->sessions[i].used) continue;
        d->sessions[i].remaining_ms -= elapsed_ms;
        if (d->sessions[i].remaining_ms <= 0) {
            d->sessions[i].used = 0;
            expired[expired_count++] = d->sessions[i].session;
        }
    }
    lock(d->data_release, d);
    for (int i = 0; i < expired_count; i++) deliver_status(d, expired[i], STATUS_RESPONSE_TIMEOUT);
    return 0;
}

EXPORT int engt_lib_process(driver_t *d) { return engt_lib_process_var_interval(d, 0); }

/* Delivers one complete response frame to the handler of its payload type. */
static void handle_frame(driver_t *d, const uint8_t *frame, int len)
{
    if (frame[4] != KIND_RESPONSE) return;
    uint16_t sid = get_u16(frame + 6);
    uint16_t payload_type = get_u16(frame + 8);
    uint16_t hops = get_u16(frame + 10);
    const uint8_t *payload = frame + 12 + 2 * hops + 2;
    uint16_t payload_len = get_u16(frame + 12 + 2 * hops);
    (void)len;
    if (!close_session(d, sid)) return;   /* already timed out */
    engt_cb_payload_t handler = find_handler(d, payload_type);
    if (handler == NULL) return;
    uint8_t *copy = (uint8_t *)malloc(payload_len ? payload_len : 1);
    if (copy == NULL) return;
    if (payload_len) memcpy(copy, payload, payload_len);
    handler(d, sid, payload_type, copy, payload_len, d);
    free(copy);
}

EXPORT int engt_process_frame(driver_t *d, const engt_tech_address_t *src, const uint8_t *data, uint16_t data_len)
{
    if (d == NULL || !d->initialized || src == NULL || (data == NULL && data_len > 0)) return -1;

    uint8_t *frames[64];
    int frame_lens[64];
    int frame_count = 0;
    int ret = 0;

    lock(d->rx_lock, d);
    source_t *s = NULL;
    for (int i = 0; i < MAX_SOURCES; i++)
        if (d->sources[i].used && d->sources[i].ipv4 == src->socket_address.ipv4 && d->sources[i].port == src->socket_address.port) { s = &d->sources[i]; break; }
    for (int i = 0; s == NULL && i < MAX_SOURCES; i++)
        if (!d->sources[i].used) { s = &d->sources[i]; s->used = 1; s->ipv4 = src->socket_address.ipv4; s->port = src->socket_address.port; }
    if (s != NULL) {
        uint8_t *grown = (uint8_t *)realloc(s->data, (size_t)(s->len + data_len + 1));
        if (grown != NULL) {
            s->data = grown;
            memcpy(s->data + s->len, data, data_len);
            s->len += data_len;
            for (;;) {
                if (s->len >= 4 && memcmp(s->data, FRAME_MAGIC, 4) != 0) { s->len = 0; ret = -0x7015; break; }
                if (s->len < 12) break;
                uint16_t hops = get_u16(s->data + 10);
                if (hops > 8) { s->len = 0; ret = -0x7015; break; }
                int header = 12 + 2 * hops + 2;
                if (s->len < header) break;
                int total = header + get_u16(s->data + header - 2);
                if (s->len < total || frame_count >= 64) break;
                frames[frame_count] = (uint8_t *)malloc((size_t)total);
                if (frames[frame_count] == NULL) break;
                memcpy(frames[frame_count], s->data, (size_t)total);
                frame_lens[frame_count++] = total;
                memmove(s->data, s->data + total, (size_t)(s->len - total));
                s->len -= total;
            }
        }
    }
    lock(d->rx_release, d);

    for (int i = 0; i < frame_count; i++) {
        handle_frame(d, frames[i], frame_lens[i]);
        free(frames[i]);
    }
    return ret;
}
