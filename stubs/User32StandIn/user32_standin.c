/* Stand-in for the user32.dll functions the teach-language editor (part 292) calls directly, for Mono on Linux where
 * there is no user32: the clipboard viewer chain (there is no other viewer: no next window, messages go nowhere), the
 * keyboard (no key reads as held down; a virtual key becomes its character on a US layout) and nothing else. */
#include <stdint.h>
#include <string.h>

void *SetClipboardViewer(void *window)
{
    (void)window;
    return 0;
}

int ChangeClipboardChain(void *remove, void *next)
{
    (void)remove;
    (void)next;
    return 1;
}

intptr_t SendMessage(void *window, int message, intptr_t wParam, intptr_t lParam)
{
    (void)window; (void)message; (void)wParam; (void)lParam;
    return 0;
}

intptr_t SendMessageW(void *window, int message, intptr_t wParam, intptr_t lParam)
{
    return SendMessage(window, message, wParam, lParam);
}

/* No key is reported as held down. */
int GetKeyboardState(unsigned char *state)
{
    if (state == 0)
        return 0;
    memset(state, 0, 256);
    return 1;
}

uint16_t GetAsyncKeyState(uint32_t key)
{
    (void)key;
    return 0;
}

/* Mode 0 (virtual key to scan code): the virtual key itself stands for its scan code here. */
uint32_t MapVirtualKey(uint32_t code, uint32_t mapType)
{
    return mapType == 0 ? code : 0;
}

/* The character of a virtual key on a US layout, with Shift taken from the key state; 1 character or 0. */
int ToAscii(int key, int scanCode, const unsigned char *state, unsigned char *out, int flags)
{
    static const char digits[] = "0123456789", shifted_digits[] = ")!@#$%^&*(";
    int shift = state != 0 && (state[0x10] & 0x80) != 0;
    char c = 0;
    (void)scanCode;
    (void)flags;
    if (key >= 'A' && key <= 'Z')
        c = (char)(shift ? key : key + 32);
    else if (key >= '0' && key <= '9')
        c = shift ? shifted_digits[key - '0'] : digits[key - '0'];
    else if (key >= 0x60 && key <= 0x69)
        c = (char)('0' + key - 0x60);
    else {
        switch (key) {
        case 0x20: c = ' '; break;
        case 0x6A: c = '*'; break;
        case 0x6B: c = '+'; break;
        case 0x6D: c = '-'; break;
        case 0x6E: c = '.'; break;
        case 0x6F: c = '/'; break;
        case 0xBA: c = shift ? ':' : ';'; break;
        case 0xBB: c = shift ? '+' : '='; break;
        case 0xBC: c = shift ? '<' : ','; break;
        case 0xBD: c = shift ? '_' : '-'; break;
        case 0xBE: c = shift ? '>' : '.'; break;
        case 0xBF: c = shift ? '?' : '/'; break;
        case 0xC0: c = shift ? '~' : '`'; break;
        case 0xDB: c = shift ? '{' : '['; break;
        case 0xDC: c = shift ? '|' : '\\'; break;
        case 0xDD: c = shift ? '}' : ']'; break;
        case 0xDE: c = shift ? '"' : '\''; break;
        default: break;
        }
    }
    if (c == 0 || out == 0)
        return 0;
    out[0] = (unsigned char)c;
    return 1;
}
