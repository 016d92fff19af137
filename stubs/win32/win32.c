/*
 * Stand-in for Windows' user32, gdi32, comctl32 and kernel32 on machines that have none (Mono on
 * Linux). It is not the library: CCWin.dll.config sends CCWin.dll's P/Invokes here. It knows no
 * windows and no other processes: window queries give empty rectangles, messages give 0, and
 * FindWindow finds nothing. A DC is an off-screen GDI+ graphics on a bitmap (libgdiplus), which
 * Mono's Graphics.FromHdc accepts; bitmaps are GDI+ bitmaps, as Mono's Bitmap.GetHbitmap gives.
 * Build: gcc -shared -fPIC -o libwin32stub.so win32.c -l:libgdiplus.so.0
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
typedef void *HANDLE;
typedef struct { int left, top, right, bottom; } RECT;

/* The few GDI+ flat entries used, as libgdiplus exports them. */
typedef struct { uint32_t version; void *debug_callback; BOOL suppress_thread; BOOL suppress_codecs; } GdiplusStartupInput;
extern int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
extern int GdipGetImageGraphicsContext(void *image, void **graphics);
extern int GdipDeleteGraphics(void *graphics);
extern int GdipDisposeImage(void *image);
extern int GdipGetImageWidth(void *image, unsigned *width);
extern int GdipGetImageHeight(void *image, unsigned *height);
extern int GdipDrawImageRectRectI(void *graphics, void *image, int dx, int dy, int dw, int dh,
                                  int sx, int sy, int sw, int sh, int unit, void *attributes, void *callback, void *data);

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define UNIT_PIXEL 2

/* A DC: the graphics handed out as the HDC, the bitmap it draws on, and a bitmap selected in. */
typedef struct dc { void *graphics; void *bitmap; void *selected; struct dc *next; } dc;
static dc *dcs;

static void start_gdiplus(void)
{
    static uintptr_t token;
    if (!token) {
        GdiplusStartupInput input = { 1, NULL, 0, 0 };
        GdiplusStartup(&token, &input, NULL);
    }
}

static dc *find_dc(void *hdc)
{
    dc *d;
    for (d = dcs; d; d = d->next)
        if (d->graphics == hdc) return d;
    return NULL;
}

static void *new_bitmap(int width, int height)
{
    void *bitmap = NULL;
    start_gdiplus();
    GdipCreateBitmapFromScan0(width > 0 ? width : 1, height > 0 ? height : 1, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bitmap);
    return bitmap;
}

static void *new_dc(int width, int height)
{
    dc *d = calloc(1, sizeof *d);
    d->bitmap = new_bitmap(width, height);
    if (!d->bitmap || GdipGetImageGraphicsContext(d->bitmap, &d->graphics) != 0) {
        if (d->bitmap) GdipDisposeImage(d->bitmap);
        free(d);
        return NULL;
    }
    d->next = dcs;
    dcs = d;
    return d->graphics;
}

static BOOL free_dc(void *hdc)
{
    dc **p;
    for (p = &dcs; *p; p = &(*p)->next) {
        if ((*p)->graphics == hdc) {
            dc *d = *p;
            *p = d->next;
            GdipDeleteGraphics(d->graphics);
            GdipDisposeImage(d->bitmap);
            free(d);
            return 1;
        }
    }
    return 0;
}

/* ---- gdi32 ---- */

BOOL DeleteObject(HANDLE object)
{
    return object && GdipDisposeImage(object) == 0;
}

HANDLE CreateCompatibleDC(HANDLE hdc) { (void)hdc; return new_dc(1, 1); }

HANDLE CreateCompatibleBitmap(HANDLE hdc, int width, int height) { (void)hdc; return new_bitmap(width, height); }

HANDLE SelectObject(HANDLE hdc, HANDLE object)
{
    dc *d = find_dc(hdc);
    void *old;
    if (!d) return NULL;
    old = d->selected;
    d->selected = object;
    return old;
}

BOOL DeleteDC(HANDLE hdc) { return free_dc(hdc); }

/* Copies from a stand-in DC's bitmap (the one selected into it, else its own) to another DC. */
BOOL BitBlt(HANDLE dest, int x, int y, int width, int height, HANDLE src, int sx, int sy, int rop)
{
    dc *s = find_dc(src), *d = find_dc(dest);
    void *image, *target = dest, *temp = NULL;
    BOOL ok;
    (void)rop;
    if (!s || !dest) return 0;
    image = s->selected ? s->selected : s->bitmap;
    if (d && d->selected && GdipGetImageGraphicsContext(d->selected, &temp) == 0) target = temp;
    ok = GdipDrawImageRectRectI(target, image, x, y, width, height, sx, sy, width, height, UNIT_PIXEL, NULL, NULL, NULL) == 0;
    if (temp) GdipDeleteGraphics(temp);
    return ok;
}

/* ---- user32 ---- */

BOOL GetWindowRect(HANDLE hwnd, RECT *rect) { (void)hwnd; memset(rect, 0, sizeof *rect); return 0; }

HANDLE GetDesktopWindow(void) { return NULL; }

HANDLE GetDC(HANDLE hwnd) { (void)hwnd; return new_dc(1, 1); }

int ReleaseDC(HANDLE hwnd, HANDLE hdc) { (void)hwnd; return free_dc(hdc); }

HANDLE GetWindowDC(HANDLE hwnd) { (void)hwnd; return new_dc(1, 1); }

BOOL GetClientRect(HANDLE hwnd, RECT *rect) { (void)hwnd; memset(rect, 0, sizeof *rect); return 0; }

/* No frames: a client rectangle is its window rectangle. */
BOOL AdjustWindowRectEx(RECT *rect, int style, BOOL menu, int exstyle) { (void)rect; (void)style; (void)menu; (void)exstyle; return 1; }

BOOL OffsetRect(RECT *rect, int dx, int dy)
{
    if (!rect) return 0;
    rect->left += dx; rect->right += dx;
    rect->top += dy; rect->bottom += dy;
    return 1;
}

int GetWindowLong(HANDLE hwnd, int index) { (void)hwnd; (void)index; return 0; }

/* No native scroll bars. */
BOOL GetScrollBarInfo(HANDLE hwnd, int object, void *info) { (void)hwnd; (void)object; (void)info; return 0; }

/* No window is animated, shown or hidden here. */
BOOL AnimateWindow(HANDLE hwnd, int time, int flags) { (void)hwnd; (void)time; (void)flags; return 0; }

/* An icon is a GDI+ bitmap, as Mono's Icon.FromHandle takes it. */
BOOL DestroyIcon(HANDLE icon) { return icon && GdipDisposeImage(icon) == 0; }

int SendMessage(HANDLE hwnd, unsigned msg, intptr_t wparam, intptr_t lparam) { (void)hwnd; (void)msg; (void)wparam; (void)lparam; return 0; }

HANDLE FindWindow(const char *cls, const char *name) { (void)cls; (void)name; return NULL; }

HANDLE FindWindowEx(HANDLE parent, HANDLE after, const char *cls, const char *name) { (void)parent; (void)after; (void)cls; (void)name; return NULL; }

unsigned GetWindowThreadProcessId(HANDLE hwnd, unsigned *pid) { (void)hwnd; if (pid) *pid = 0; return 0; }

/* ---- comctl32 ---- */

/* A blank 16 x 16 icon: the stand-in holds no image lists. */
HANDLE ImageList_GetIcon(HANDLE list, int index, unsigned flags) { (void)list; (void)index; (void)flags; return new_bitmap(16, 16); }

/* ---- kernel32: there is no other process to open ---- */

HANDLE OpenProcess(unsigned access, BOOL inherit, unsigned pid) { (void)access; (void)inherit; (void)pid; return NULL; }

HANDLE VirtualAllocEx(HANDLE process, HANDLE address, unsigned size, unsigned type, unsigned protect)
{ (void)process; (void)address; (void)size; (void)type; (void)protect; return NULL; }

BOOL VirtualFreeEx(HANDLE process, HANDLE address, unsigned size, unsigned type) { (void)process; (void)address; (void)size; (void)type; return 0; }

BOOL CloseHandle(HANDLE handle) { (void)handle; return 0; }

BOOL WriteProcessMemory(HANDLE process, HANDLE address, const void *buffer, int size, unsigned *written)
{ (void)process; (void)address; (void)buffer; (void)size; if (written) *written = 0; return 0; }

BOOL ReadProcessMemory(HANDLE process, HANDLE address, void *buffer, int size, unsigned *read)
{ (void)process; (void)address; (void)buffer; (void)size; if (read) *read = 0; return 0; }
