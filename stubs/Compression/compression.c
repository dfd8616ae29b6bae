/* Stand-in for Compression.dll, the native Huffman codec of the CMAX plug-in's file transfer (294:
   FileDownloadCommunicationMethod compresses with Huffman_Compress, FileUploadCommunicationMethod expands with
   Huffman_Uncompress), and of the CPX terminal stand-in's CMAX module, the other end of that transfer. The maker's
   coded format is not in the code base; this one is the stand-in's own: the number of symbols used minus one (one
   byte), each symbol used and the length of its code (two bytes each), then the canonical codes of the input, most
   significant bit first. Data the code would not shrink into the plug-in's buffer is refused (-1). Mapped under Mono
   by the importing assembly's .dll.config (dllmap). */
#include <stdint.h>
#include <string.h>

static void CodeLengths(const uint32_t *count, uint8_t *length)
{
    /* Huffman's merging of the two rarest groups; every symbol in a merged group gets one bit longer. */
    uint32_t weight[256];
    int group[256], used = 0, i;
    for (i = 0; i < 256; i++)
    {
        length[i] = 0;
        group[i] = -1;
        if (count[i] > 0) { weight[i] = count[i]; group[i] = i; used++; }
    }
    if (used == 1)
    {
        for (i = 0; i < 256; i++) if (count[i] > 0) length[i] = 1;
        return;
    }
    while (used > 1)
    {
        int a = -1, b = -1, g;
        for (g = 0; g < 256; g++)
        {
            if (group[g] != g) continue;
            if (a < 0 || weight[g] < weight[a]) { b = a; a = g; }
            else if (b < 0 || weight[g] < weight[b]) b = g;
        }
        for (i = 0; i < 256; i++)
        {
            if (group[i] == a || group[i] == b) { length[i]++; group[i] = a; }
        }
        weight[a] += weight[b];
        used--;
    }
}

/* The canonical code of every symbol: by length, then by symbol. */
static void Codes(const uint8_t *length, uint32_t *code)
{
    uint32_t next = 0;
    int bits, symbol;
    for (bits = 1; bits <= 32; bits++)
    {
        for (symbol = 0; symbol < 256; symbol++)
        {
            if (length[symbol] == bits) code[symbol] = next++;
        }
        next <<= 1;
    }
}

/* The size of the output buffer the CMAX plug-in gives (FileDownloadCommunicationMethod.CalculateCompressedData):
   the input's size above 1000 bytes, 200 bytes more below. */
static uint32_t Capacity(uint32_t inSize)
{
    return inSize > 1000 ? inSize : inSize + 200;
}

/* Returns the coded size, or -1 (nothing written) when the coded data would not fit the plug-in's buffer. */
int Huffman_Compress(const uint8_t *in, uint8_t *out, uint32_t inSize)
{
    uint32_t count[256] = { 0 }, code[256], i;
    uint8_t length[256];
    int symbol, used = 0, bit = 0;
    uint64_t bits = 0;
    uint32_t position, size;
    if (inSize == 0) return 0;
    for (i = 0; i < inSize; i++) count[in[i]]++;
    CodeLengths(count, length);
    Codes(length, code);
    for (symbol = 0; symbol < 256; symbol++)
    {
        if (length[symbol] == 0) continue;
        used++;
        bits += (uint64_t)count[symbol] * length[symbol];
    }
    size = 1 + 2 * (uint32_t)used + (uint32_t)((bits + 7) / 8);
    if (size > Capacity(inSize)) return -1;
    memset(out, 0, size);
    out[0] = (uint8_t)(used - 1);
    position = 1;
    for (symbol = 0; symbol < 256; symbol++)
    {
        if (length[symbol] == 0) continue;
        out[position++] = (uint8_t)symbol;
        out[position++] = length[symbol];
    }
    for (i = 0; i < inSize; i++)
    {
        int b;
        for (b = length[in[i]] - 1; b >= 0; b--)
        {
            if ((code[in[i]] >> b) & 1) out[position] |= (uint8_t)(0x80 >> bit);
            if (++bit == 8) { bit = 0; position++; }
        }
    }
    return (int)size;
}

void Huffman_Uncompress(const uint8_t *in, uint8_t *out, int32_t inSize, int32_t outSize)
{
    uint8_t length[256];
    uint32_t code[256];
    int32_t used, i, position, bit = 0, produced = 0;
    if (inSize <= 0 || outSize <= 0) return;
    memset(length, 0, sizeof length);
    used = in[0] + 1;
    for (i = 0; i < used && 2 + 2 * i < inSize; i++) length[in[1 + 2 * i]] = in[2 + 2 * i];
    Codes(length, code);
    position = 1 + 2 * used;
    while (produced < outSize && position < inSize)
    {
        uint32_t value = 0;
        int bits = 0, symbol = -1;
        while (symbol < 0 && bits < 32 && position < inSize)
        {
            int s;
            value = (value << 1) | ((in[position] >> (7 - bit)) & 1);
            bits++;
            if (++bit == 8) { bit = 0; position++; }
            for (s = 0; s < 256; s++)
            {
                if (length[s] == bits && code[s] == value) { symbol = s; break; }
            }
        }
        if (symbol < 0) return;
        out[produced++] = (uint8_t)symbol;
    }
}
