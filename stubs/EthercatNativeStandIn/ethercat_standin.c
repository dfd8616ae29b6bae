/* Stand-in for the native EtherCAT master driver Zallevia.Ethercat.Native.dll used by part 098 (EcatApi),
   mapped under Mono by Zallevia.Ethercat.DotNet.dll.config. No network is touched: Init accepts only the
   adapter name "standin" (or "standin:<n>" for n slaves, 1..8) and simulates that many slaves, each with
   an EtherCAT state machine and a small CoE object dictionary (SDO write stores, SDO read returns it): identity
   (0x1008, 0x1018), device name (0x6503, 128 bytes), part number and device type (0x2103 sub 1 and 2, 50 bytes),
   MAC address (0x2203 sub 0..5, a byte each), the parameter set save (0x2005: control sub 1, status sub 2, return
   value sub 4) and the device reset (0x2000 sub 1). The slaves are devices on the adapter's bus: opening the same
   adapter again finds them in Init with what they hold, another adapter name gives a bus of new slaves. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint16_t slaveNr;
    char name[64];
    uint16_t state;
    uint16_t configAddress;
    uint32_t manufacturer;
    uint32_t id;
    uint32_t revision;
} SlaveInfo;

#define MAX_SLAVES 8
#define MAX_OBJECTS 32
#define MAX_DATA 128

typedef struct { uint16_t index; uint8_t sub; int size; uint8_t data[MAX_DATA]; } SdoObject;
typedef struct {
    SlaveInfo info;
    SdoObject objects[MAX_OBJECTS];
    int objectCount;
    SdoObject saved[MAX_OBJECTS]; /* the saved parameter set, which a reset restores */
    int savedCount;
} Slave;

static Slave slaves[MAX_SLAVES];
static int slaveCount = 0;
static int opened = 0;
static char adapter[32];

enum { ST_INIT = 1, ST_PREOP = 2, ST_BOOT = 3, ST_SAFEOP = 4, ST_OP = 8 };

static SdoObject *find_object(Slave *s, uint16_t index, uint8_t sub, int create)
{
    for (int i = 0; i < s->objectCount; i++)
        if (s->objects[i].index == index && s->objects[i].sub == sub)
            return &s->objects[i];
    if (!create || s->objectCount == MAX_OBJECTS)
        return 0;
    SdoObject *o = &s->objects[s->objectCount++];
    memset(o, 0, sizeof *o);
    o->index = index;
    o->sub = sub;
    return o;
}

static void put(Slave *s, uint16_t index, uint8_t sub, const void *data, int size)
{
    SdoObject *o = find_object(s, index, sub, 1);
    o->size = size;
    memcpy(o->data, data, size);
}

int Init(const char *device)
{
    int n = 2;
    if (device == 0 || strncmp(device, "standin", 7) != 0)
        return 0;
    if (device[7] == ':')
        n = atoi(device + 8);
    if (n < 1 || n > MAX_SLAVES)
        return 0;
    if (strncmp(adapter, device, sizeof adapter) == 0) {
        for (int i = 0; i < slaveCount; i++)
            slaves[i].info.state = ST_INIT;
        opened = 1;
        return 1;
    }
    snprintf(adapter, sizeof adapter, "%s", device);
    memset(slaves, 0, sizeof slaves);
    slaveCount = n;
    for (int i = 0; i < n; i++) {
        Slave *s = &slaves[i];
        uint32_t vendor = 0x0000002Au, product = 0x00010000u + i, revision = 0x00020001u;
        s->info.slaveNr = (uint16_t)(i + 1);
        snprintf(s->info.name, sizeof s->info.name, "StandIn-IO-%d", i + 1);
        s->info.state = ST_INIT;
        s->info.configAddress = (uint16_t)(0x1001 + i);
        s->info.manufacturer = vendor;
        s->info.id = product;
        s->info.revision = revision;
        put(s, 0x1008, 0, s->info.name, (int)strlen(s->info.name));
        put(s, 0x1018, 1, &vendor, 4);
        put(s, 0x1018, 2, &product, 4);
        put(s, 0x1018, 3, &revision, 4);
        /* part number, device type and MAC are chosen here: no file names those of the stand-in's slaves */
        uint32_t partNumber = 8000001u + (uint32_t)i;
        uint8_t name[128] = {0}, type[50] = {0}, mac[6] = {0x00, 0x0E, 0xF0, 0xEC, 0x00, (uint8_t)(i + 1)};
        memcpy(name, s->info.name, strlen(s->info.name));
        memcpy(type, "StandIn-IO", 10);
        put(s, 0x6503, 0, name, sizeof name);
        put(s, 0x2103, 1, &partNumber, 4);
        put(s, 0x2103, 2, type, sizeof type);
        for (int b = 0; b < 6; b++)
            put(s, 0x2203, (uint8_t)b, &mac[b], 1);
        uint8_t status = 0;
        uint16_t result = 0;
        put(s, 0x2005, 2, &status, 1);
        put(s, 0x2005, 4, &result, 2);
        memcpy(s->saved, s->objects, sizeof s->saved);
        s->savedCount = s->objectCount;
    }
    opened = 1;
    return 1;
}

void Close(void)
{
    opened = 0;
}

int GetSlaveCount(void)
{
    return opened ? slaveCount : -1;
}

int GetSlaveInfos(SlaveInfo *infos, int maxCount)
{
    if (!opened)
        return -1;
    int n = slaveCount < maxCount ? slaveCount : maxCount;
    for (int i = 0; i < n; i++)
        infos[i] = slaves[i].info;
    return n;
}

static Slave *slave(uint16_t nr)
{
    return (opened && nr >= 1 && nr <= slaveCount) ? &slaves[nr - 1] : 0;
}

uint16_t CheckState(uint16_t slaveNr, uint16_t state)
{
    (void)state;
    Slave *s = slave(slaveNr);
    return s ? s->info.state : 0;
}

/* EtherCAT state machine: Init<->PreOp<->SafeOp<->Op, Init<->Boot; going down is always allowed. */
int SetSlaveState(uint16_t slaveNr, uint16_t state)
{
    Slave *s = slave(slaveNr);
    if (!s)
        return 0;
    uint16_t cur = s->info.state;
    int ok = state == ST_INIT
        || (state == ST_PREOP && (cur == ST_INIT || cur == ST_PREOP || cur == ST_SAFEOP || cur == ST_OP))
        || (state == ST_BOOT && (cur == ST_INIT || cur == ST_BOOT))
        || (state == ST_SAFEOP && (cur == ST_PREOP || cur == ST_SAFEOP || cur == ST_OP))
        || (state == ST_OP && (cur == ST_SAFEOP || cur == ST_OP));
    if (!ok)
        return 0;
    s->info.state = state;
    return 1;
}

/* SDO access needs the mailbox, i.e. PreOp or higher; returns 1 or a negative error code. */
int SdoRead(uint16_t slaveNr, uint16_t index, uint8_t subIndex, int *pSize, void *p)
{
    Slave *s = slave(slaveNr);
    if (!s)
        return -1;
    if (s->info.state < ST_PREOP || s->info.state == ST_BOOT)
        return -2;
    SdoObject *o = find_object(s, index, subIndex, 0);
    if (!o)
        return -3;
    if (o->size > *pSize)
        return -4;
    memcpy(p, o->data, o->size);
    *pSize = o->size;
    return 1;
}

int SdoWrite(uint16_t slaveNr, uint16_t index, uint8_t subIndex, int pSize, const void *p)
{
    Slave *s = slave(slaveNr);
    if (!s)
        return -1;
    if (s->info.state < ST_PREOP || s->info.state == ST_BOOT)
        return -2;
    if (pSize < 0 || pSize > MAX_DATA || index == 0x1018)
        return -3;
    SdoObject *o = find_object(s, index, subIndex, 1);
    if (!o)
        return -5;
    o->size = pSize;
    memcpy(o->data, p, pSize);
    uint8_t value = pSize > 0 ? *(const uint8_t *)p : 0, idle = 0;
    if (index == 0x2005 && subIndex == 1) {
        /* control 1 saves the parameter set (status 2 done, return value 0), control 0 returns the status to idle */
        uint8_t status = value == 1 ? 2 : 0;
        uint16_t result = 0;
        if (value == 1) {
            memcpy(s->saved, s->objects, sizeof s->saved);
            s->savedCount = s->objectCount;
        }
        put(s, 0x2005, 2, &status, 1);
        put(s, 0x2005, 4, &result, 2);
    } else if (index == 0x2000 && subIndex == 1 && value == 1) {
        /* the reset restarts the slave in Init with its saved parameter set, the save idle */
        memcpy(s->objects, s->saved, sizeof s->objects);
        s->objectCount = s->savedCount;
        s->info.state = ST_INIT;
        put(s, 0x2005, 1, &idle, 1);
        put(s, 0x2005, 2, &idle, 1);
    }
    return 1;
}
