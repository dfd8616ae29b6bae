/* Stand-in for the native FirmwareLibrary.dll (x64/x86) that part 033 wraps (run_rockwell_export, free_buffer);
   mapped under Mono by Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper.dll.config. The real library builds a
   Rockwell L5X module description; this one does the plain form of that work: for every module it asks the
   plug-in's callbacks for the device description (APDD JSON) and for each parameter that description names
   ("ParameterId"), and writes an L5X document of the modules, their sizes and their parameter bytes; it checks the
   name and the assembly sizes by the rules the export messages name. */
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

/* Result codes as the wrapper's RockwellExportTypes numbers them. */
enum { EXPORT_OK = 0, EXPORT_DEFAULT_ERROR = 1, NAME_TOO_LONG = 6, NAME_LAST_UNDERSCORE = 7, NAME_DOUBLE_UNDERSCORE = 8,
       NAME_INVALID_CHARS = 9, PAYLOAD_TOO_LARGE = 10 };
enum { LOG_ERROR = 1, LOG_INFO = 3 };

/* The Rockwell tag name rules the export messages name: at most 20 characters, letters, digits and underscores, not
   starting with a digit, no trailing or double underscore. */
static int check_name(const char *name)
{
    size_t n = name ? strlen(name) : 0;
    if (n == 0) return NAME_INVALID_CHARS;
    if (n > 20) return NAME_TOO_LONG;
    if (name[0] >= '0' && name[0] <= '9') return NAME_INVALID_CHARS;
    for (size_t i = 0; i < n; i++) {
        char c = name[i];
        int ok = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '_';
        if (!ok) return NAME_INVALID_CHARS;
        if (c == '_' && name[i + 1] == '_') return NAME_DOUBLE_UNDERSCORE;
    }
    if (name[n - 1] == '_') return NAME_LAST_UNDERSCORE;
    return EXPORT_OK;
}

int run_rockwell_export(RockwellExportOptions options, const ApModuleIdentification *modules, uint32_t moduleCount,
                        PluginCallbacks callbacks, char **buffer)
{
    if (!buffer || (moduleCount && !modules)) return EXPORT_DEFAULT_ERROR;
    int rc = check_name(options.Name);
    if (rc != EXPORT_OK) {
        if (callbacks.Log) callbacks.Log(LOG_ERROR, "Rockwell export: invalid name");
        return rc;
    }
    /* Only 500 bytes of inputs and 496 bytes of outputs fit the Rockwell assemblies. */
    uint32_t inputs = 0, outputs = 0;
    for (uint32_t m = 0; m < moduleCount; m++) {
        inputs += modules[m].InputSize;
        outputs += modules[m].OutputSize;
    }
    if (inputs > 500 || outputs > 496) return PAYLOAD_TOO_LARGE;
    Text t = { malloc(4096), 0, 4096 };
    uint8_t *apdd = malloc(65536);
    if (callbacks.Log) callbacks.Log(LOG_INFO, "Rockwell export started");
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
    if (callbacks.Log) callbacks.Log(LOG_INFO, "Rockwell export finished");
    *buffer = t.p;
    return EXPORT_OK;
}

void free_buffer(char *buffer)
{
    free(buffer);
}
