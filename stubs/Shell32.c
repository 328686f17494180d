/*
 * Stand-in for the Windows shell's ShellExecuteEx (Shell32.dll), which FilePropertyDialog calls to
 * show a file's property sheet. There is no Windows shell here, so it says on standard output
 * which verb it was asked for and for which file, and reports success. The build compiles it into
 * the program's output folder as libShell32.so, which Mono loads for Shell32.dll.
 */
#include <stdint.h>
#include <stdio.h>

/* SHELLEXECUTEINFO as FilePropertyDialog lays it out; lpVerb and lpFile are UTF-16 strings. */
typedef struct {
    int32_t cbSize;
    int32_t fMask;
    void *hwnd;
    const uint16_t *lpVerb;
    const uint16_t *lpFile;
    const uint16_t *lpParameters;
    const uint16_t *lpDirectory;
    int32_t nShow;
    void *hInstApp;
    void *lpIDList;
    const char *lpClass;
    void *hkeyClass;
    int32_t dwHotKey;
    void *hIcon;
    void *hProcess;
} SHELLEXECUTEINFO;

/* Writes a UTF-16 string to standard output as UTF-8. */
static void put_utf16(const uint16_t *text)
{
    for (; text != NULL && *text != 0; text++) {
        uint32_t c = *text;
        if (c >= 0xD800 && c < 0xDC00 && text[1] >= 0xDC00 && text[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (*++text - 0xDC00);
        }
        if (c < 0x80) {
            putchar((int)c);
        } else if (c < 0x800) {
            putchar(0xC0 | (c >> 6));
            putchar(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            putchar(0xE0 | (c >> 12));
            putchar(0x80 | ((c >> 6) & 0x3F));
            putchar(0x80 | (c & 0x3F));
        } else {
            putchar(0xF0 | (c >> 18));
            putchar(0x80 | ((c >> 12) & 0x3F));
            putchar(0x80 | ((c >> 6) & 0x3F));
            putchar(0x80 | (c & 0x3F));
        }
    }
}

int ShellExecuteEx(SHELLEXECUTEINFO *info)
{
    fputs("ShellExecuteEx ", stdout);
    put_utf16(info->lpVerb);
    putchar(' ');
    put_utf16(info->lpFile);
    putchar('\n');
    fflush(stdout);
    return 1;
}
