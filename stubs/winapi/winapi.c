/*
 * Stand-in for the Windows API on Linux (Mono): the user32 and gdi32 calls of
 * frmFilter and frmBrowser. src/App.config maps user32.dll and gdi32.dll to this
 * library on systems other than Windows. It is not Windows: every call only
 * reports success, and GetClientRect gives the size of the Windows preview
 * window (152 x 112).
 */
#include <stdint.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

void *SetParent(void *hWndChild, void *hWndNewParent) { return hWndNewParent; }

int32_t SetWindowLong(void *hWnd, int32_t nIndex, intptr_t dwNewLong) { return 1; }

int32_t GetWindowLong(void *hWnd, int32_t nIndex) { return 0; }

int32_t GetClientRect(void *hWnd, RECT *lpRect)
{
    lpRect->left = 0;
    lpRect->top = 0;
    lpRect->right = 152;
    lpRect->bottom = 112;
    return 1;
}

int32_t UpdateLayeredWindow(void *hwnd, void *hdcDst, void *pptDst, void *psize, void *hdcSrc,
                            void *pptSrc, int32_t crKey, void *pblend, int32_t dwFlags) { return 1; }

void *SelectObject(void *hdc, void *hgdiobj) { return hgdiobj; }

int32_t DeleteObject(void *hObject) { return 1; }
