/* Stand-in for LzCompression.dll (native LZ decompressor used by part 028) and for the one kernel32
   call (LoadLibrary) its static constructor makes; mapped under Mono by Zallevia.LzCompression.dll.config.
   The compressed format is not known from the code base (only its 12-byte header, which the managed
   side strips), so DecompressLZFile decompresses nothing: it reports failure with a message, which
   makes the callers' error paths run. */
#include <stdint.h>
#include <string.h>

void *LoadLibrary(const char *path)
{
    (void)path;
    return 0; /* nothing to preload: the functions live in this library */
}

int DecompressLZFile(const uint8_t *in, uint8_t *out, uint32_t inLength, uint32_t *outMaxLength, char *msg)
{
    (void)in; (void)out; (void)inLength;
    *outMaxLength = 0;
    strcpy(msg, "LZ data format not available in the stand-in library");
    return 1;
}
