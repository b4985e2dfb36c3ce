/*
 * Stand-in for Windows' user32.dll, for running CalbeRen under Mono on Linux.
 * It is not Windows: it holds only the members the program calls.
 *  - GetForegroundWindow / SetForegroundWindow: one foreground handle kept in memory (none at first).
 *  - SendInput: refuses (returns 0) when cbSize is not sizeof(INPUT), as Windows does; otherwise writes
 *    one line per keyboard input ("keydown 0x41" / "keyup 0x41") to the file named by USER32_LOG,
 *    or to standard error when it is not set, and returns the number of inputs.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define INPUT_KEYBOARD 1
#define KEYEVENTF_KEYUP 0x0002

typedef struct {
    int32_t dx;
    int32_t dy;
    uint32_t mouseData;
    uint32_t dwFlags;
    uint32_t time;
    uintptr_t dwExtraInfo;
} MOUSEINPUT;

typedef struct {
    uint16_t wVk;
    uint16_t wScan;
    uint32_t dwFlags;
    uint32_t time;
    uintptr_t dwExtraInfo;
} KEYBDINPUT;

typedef struct {
    uint32_t type;
    union {
        MOUSEINPUT mi;
        KEYBDINPUT ki;
    } u;
} INPUT;

static void *foreground = NULL;

void *GetForegroundWindow(void)
{
    return foreground;
}

int SetForegroundWindow(void *hWnd)
{
    foreground = hWnd;
    return 1;
}

uint32_t SendInput(uint32_t nInputs, INPUT *pInputs, int cbSize)
{
    const char *path = getenv("USER32_LOG");
    FILE *out;
    uint32_t i;

    if (cbSize != (int)sizeof(INPUT)) {
        return 0;
    }
    out = path ? fopen(path, "a") : stderr;
    if (out == NULL) {
        return 0;
    }
    for (i = 0; i < nInputs; i++) {
        if (pInputs[i].type == INPUT_KEYBOARD) {
            fprintf(out, "%s 0x%02X\n", (pInputs[i].u.ki.dwFlags & KEYEVENTF_KEYUP) ? "keyup" : "keydown",
                    pInputs[i].u.ki.wVk);
        }
    }
    if (path) {
        fclose(out);
    } else {
        fflush(out);
    }
    return nInputs;
}
