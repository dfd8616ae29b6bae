/* Stand-in for the native FirmwareLibrary.dll (x64/x86) that part 033 wraps (run_rockwell_export, free_buffer);
   mapped under Mono by Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper.dll.config. The real library builds a
   Rockwell L5X module description; this one does the plain form of that work: for every module it asks the
   plug-in's callbacks for the device description (APDD JSON) and for each parameter that description names
   ("ParameterId"), and writes an L5X document of the modules, their sizes and their parameter bytes. */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    const char *Name;
    int32_t AssemblyMode;
    int32_t AssemblyModeFixedDataType;
    int32_t AssemblyModeFixedInputAssembly;
    int32_t AssemblyModeFixedOutputAssembly;
    int32_t DevicesUsageOption;
    const char *SelectedModules;
    int32_t Diagnosis;
    char WebServerActive;
    char WebServerWriteAccess;
    char SnmpEnabled;
    const char *IpAddress;
} RockwellExportOptions;

typedef struct {
    uint32_t ModuleCode;
    uint8_t ModuleClass;
    uint8_t Reserved1;
    uint16_t AdvancedCommunicationProfile;
    uint16_t InputSize;
    uint16_t OutputSize;
    uint32_t StartupParameterSize;
    uint16_t InputChannelCount;
    uint16_t OutputChannelCount;
    uint8_t HardwareVersion;
    uint8_t FirmwareVersionMajor;
    uint8_t FirmwareVersionMinor;
    uint8_t FirmwareVersionPatch;
    uint32_t FieldBusSerialNumber;
    char ProductKey[12];
    uint32_t PartNumber;
    char OrderCode[34];
} ApModuleIdentification;

typedef void (*ApddRawDataCallback)(uint16_t moduleCode, uint8_t *data, uint16_t *dataLength);
typedef int (*ParameterValueCallback)(uint16_t apAddress, uint16_t parameterId, uint16_t parameterInstance, uint8_t *data,
                                      uint16_t bufferSize, uint16_t *dataLength);
typedef void (*LoggingCallback)(int logLevel, const char *msg);

typedef struct {
    ApddRawDataCallback Apdd;
    ParameterValueCallback Parameter;
    LoggingCallback Log;
} PluginCallbacks;

typedef struct { char *p; size_t len, cap; } Text;

static void put(Text *t, const char *fmt, ...)
{
    va_list ap;
    for (;;) {
        size_t room = t->cap - t->len;
        va_start(ap, fmt);
        int n = vsnprintf(t->p + t->len, room, fmt, ap);
        va_end(ap);
        if (n < 0) return;
        if ((size_t)n < room) { t->len += (size_t)n; return; }
        t->cap = t->cap * 2 + (size_t)n + 1;
        t->p = realloc(t->p, t->cap);
    }
}

static void put_escaped(Text *t, const char *s, size_t max)
{
    for (size_t i = 0; i < max && s && s[i]; i++) {
        switch (s[i]) {
        case '<': put(t, "&lt;"); break;
        case '>': put(t, "&gt;"); break;
        case '&': put(t, "&amp;"); break;
        case '"': put(t, "&quot;"); break;
        default: put(t, "%c", s[i]);
        }
    }
}

/* Writes the parameters the description names, each once, with the bytes the plug-in returns. */
static void put_parameters(Text *t, const PluginCallbacks *cb, uint16_t apAddress, const char *apdd)
{
    static const char key[] = "\"ParameterId\"";
    int seen[64], nseen = 0;
    for (const char *p = strstr(apdd, key); p; p = strstr(p + 1, key)) {
        const char *v = p + sizeof key - 1;
        while (*v == ' ' || *v == ':' || *v == '\t' || *v == '\r' || *v == '\n') v++;
        int id = atoi(v), dup = 0;
        for (int i = 0; i < nseen; i++) dup |= seen[i] == id;
        if (dup) continue;
        if (nseen < 64) seen[nseen++] = id;
        uint8_t value[256];
        uint16_t length = 0;
        int rc = cb->Parameter(apAddress, (uint16_t)id, 0, value, sizeof value, &length);
        put(t, "            <Parameter Id=\"%d\" Instance=\"0\" Result=\"%d\" Data=\"", id, rc);
        for (uint16_t i = 0; rc == 0 && i < length; i++) put(t, "%02X", value[i]);
        put(t, "\" />\n");
    }
}

int run_rockwell_export(RockwellExportOptions options, const ApModuleIdentification *modules, uint32_t moduleCount,
                        PluginCallbacks callbacks, char **buffer)
{
    if (!buffer || (moduleCount && !modules)) return 1;
    Text t = { malloc(4096), 0, 4096 };
    uint8_t *apdd = malloc(65536);
    if (callbacks.Log) callbacks.Log(2, "Rockwell export started");
    put(&t, "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n");
    put(&t, "<RSLogix5000Content SchemaRevision=\"1.0\" TargetName=\"");
    put_escaped(&t, options.Name, 256);
    put(&t, "\" TargetType=\"Module\" ContainsContext=\"true\">\n");
    put(&t, "  <Controller Use=\"Context\" Name=\"");
    put_escaped(&t, options.Name, 256);
    put(&t, "\">\n    <Modules>\n");
    put(&t, "      <Module Name=\"");
    put_escaped(&t, options.Name, 256);
    put(&t, "\" AssemblyMode=\"%d\" DataType=\"%d\" InputAssembly=\"%d\" OutputAssembly=\"%d\" DevicesUsage=\"%d\""
            " Diagnosis=\"%d\" WebServer=\"%d\" WebServerWriteAccess=\"%d\" Snmp=\"%d\" IpAddress=\"",
        options.AssemblyMode, options.AssemblyModeFixedDataType, options.AssemblyModeFixedInputAssembly,
        options.AssemblyModeFixedOutputAssembly, options.DevicesUsageOption, options.Diagnosis,
        options.WebServerActive, options.WebServerWriteAccess, options.SnmpEnabled);
    put_escaped(&t, options.IpAddress, 64);
    put(&t, "\" SelectedModules=\"");
    put_escaped(&t, options.SelectedModules, 4096);
    put(&t, "\">\n        <Communications>\n");
    for (uint32_t m = 0; m < moduleCount; m++) {
        const ApModuleIdentification *mod = &modules[m];
        uint16_t apddLength = 0;
        callbacks.Apdd((uint16_t)mod->ModuleCode, apdd, &apddLength);
        apdd[apddLength] = 0;
        put(&t, "          <AP Address=\"%u\" ModuleCode=\"%u\" OrderCode=\"", m + 1, mod->ModuleCode);
        put_escaped(&t, mod->OrderCode, sizeof mod->OrderCode);
        put(&t, "\" ProductKey=\"");
        put_escaped(&t, mod->ProductKey, sizeof mod->ProductKey);
        put(&t, "\" PartNumber=\"%u\" InputSize=\"%u\" OutputSize=\"%u\" InputChannels=\"%u\" OutputChannels=\"%u\""
                " StartupParameterSize=\"%u\" DescriptionSize=\"%u\">\n",
            mod->PartNumber, mod->InputSize, mod->OutputSize, mod->InputChannelCount, mod->OutputChannelCount,
            mod->StartupParameterSize, apddLength);
        put_parameters(&t, &callbacks, (uint16_t)(m + 1), (const char *)apdd);
        put(&t, "          </AP>\n");
    }
    put(&t, "        </Communications>\n      </Module>\n    </Modules>\n  </Controller>\n</RSLogix5000Content>\n");
    free(apdd);
    if (callbacks.Log) callbacks.Log(2, "Rockwell export finished");
    *buffer = t.p;
    return 0;
}

void free_buffer(char *buffer)
{
    free(buffer);
}
