/*
 * Stand-in for the Windows user32 functions the program calls, for running under Mono on
 * Linux/X11, where there is no user32.dll: RedrawWindow (026 AlsavexTextBox), SendMessage
 * (026 ControlExtensions' SuspendDrawing/ResumeDrawing) and EnumDisplaySettings (026
 * AlsavexScreen). Under Mono's X11 driver a window handle is an X window id, so the work is
 * done through Xlib, on a display connection of its own. libX11 is loaded with dlopen, so no
 * X11 development package is needed: plain gcc builds it (user32.targets).
 *
 * AlsavexTextBox's frame painting also calls GetWindowDC/ReleaseDC; it is left out on purpose:
 * under Mono Graphics.FromHdcInternal takes the DC as System.Drawing's X display and returns
 * no Graphics, so that code cannot draw whatever GetWindowDC returns, and a display other than
 * Mono's own, once stored there, stops Mono's painting.
 */
#include <dlfcn.h>
#include <stddef.h>
#include <stdint.h>
#include <string.h>

typedef struct _XDisplay Display;
typedef unsigned long Window;
typedef unsigned long Atom;
typedef int Bool;
typedef int Status;

typedef union {
    int type;
    struct {
        int type;
        unsigned long serial;
        Bool send_event;
        Display *display;
        Window window;
        Atom message_type;
        int format;
        long l[5];
    } xclient;
    long pad[24];
} XEvent;

#define ClientMessage 33

static struct {
    void *lib;
    Display *dpy;
    Display *(*XOpenDisplay)(const char *);
    int (*XDefaultScreen)(Display *);
    int (*XDisplayWidth)(Display *, int);
    int (*XDisplayHeight)(Display *, int);
    int (*XDefaultDepth)(Display *, int);
    int (*XClearArea)(Display *, Window, int, int, unsigned int, unsigned int, Bool);
    Status (*XQueryTree)(Display *, Window, Window *, Window *, Window **, unsigned int *);
    Atom (*XInternAtom)(Display *, const char *, Bool);
    Status (*XSendEvent)(Display *, Window, Bool, long, XEvent *);
    int (*XFree)(void *);
    int (*XFlush)(Display *);
} x;

/* Opens the display named by $DISPLAY once; NULL when there is none. */
static Display *display(void)
{
    if (x.dpy)
        return x.dpy;
    if (!x.lib) {
        x.lib = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
        if (!x.lib)
            return NULL;
        *(void **)&x.XOpenDisplay = dlsym(x.lib, "XOpenDisplay");
        *(void **)&x.XDefaultScreen = dlsym(x.lib, "XDefaultScreen");
        *(void **)&x.XDisplayWidth = dlsym(x.lib, "XDisplayWidth");
        *(void **)&x.XDisplayHeight = dlsym(x.lib, "XDisplayHeight");
        *(void **)&x.XDefaultDepth = dlsym(x.lib, "XDefaultDepth");
        *(void **)&x.XClearArea = dlsym(x.lib, "XClearArea");
        *(void **)&x.XQueryTree = dlsym(x.lib, "XQueryTree");
        *(void **)&x.XInternAtom = dlsym(x.lib, "XInternAtom");
        *(void **)&x.XSendEvent = dlsym(x.lib, "XSendEvent");
        *(void **)&x.XFree = dlsym(x.lib, "XFree");
        *(void **)&x.XFlush = dlsym(x.lib, "XFlush");
    }
    if (x.XOpenDisplay)
        x.dpy = x.XOpenDisplay(NULL);
    return x.dpy;
}

#define RDW_FRAME 0x0400

/*
 * Clears the window's area with exposures on, so the X server sends Expose and Mono paints
 * the control again (WM_PAINT). RDW_FRAME also exposes the parent window: under Mono a
 * control's client window sits in its whole window, whose uncovered part is the frame
 * (WM_NCPAINT). Mono paints when its message loop next runs. The rectangle and region are not
 * read (the program passes none).
 */
int RedrawWindow(void *hWnd, const void *rect, void *region, unsigned int flags)
{
    Display *dpy = display();
    Window w = (Window)(uintptr_t)hWnd, root, parent, *children = NULL;
    unsigned int count;
    (void)rect;
    (void)region;
    if (!dpy || !w)
        return 0;
    x.XClearArea(dpy, w, 0, 0, 0, 0, 1);
    if ((flags & RDW_FRAME) && x.XQueryTree(dpy, w, &root, &parent, &children, &count)) {
        if (children)
            x.XFree(children);
        if (parent && parent != root)
            x.XClearArea(dpy, parent, 0, 0, 0, 0, 1);
    }
    x.XFlush(dpy);
    return 1;
}

/*
 * Hands the message to the window's message queue the way Mono's X11 driver posts messages
 * (a ClientMessage of its _SWF_PostMessageAtom: window, message, wParam, lParam), so the
 * control's WndProc gets it. It is handled when Mono's message loop next runs, not before the
 * call returns, and carries 32 bits of each parameter; the result is 0 (the program's call,
 * WM_SETREDRAW, has no result).
 */
intptr_t SendMessage(void *hWnd, unsigned int msg, uintptr_t wParam, intptr_t lParam)
{
    Display *dpy = display();
    XEvent ev;
    if (!dpy || !hWnd)
        return 0;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)(uintptr_t)hWnd;
    ev.xclient.message_type = x.XInternAtom(dpy, "_SWF_PostMessageAtom", 0);
    ev.xclient.format = 32;
    ev.xclient.l[0] = (long)(uintptr_t)hWnd;
    ev.xclient.l[1] = (long)msg;
    ev.xclient.l[2] = (long)(uint32_t)wParam;
    ev.xclient.l[3] = (long)(int32_t)lParam;
    x.XSendEvent(dpy, ev.xclient.window, 0, 0, &ev);
    x.XFlush(dpy);
    return 0;
}

/* DEVMODE as 026's AlsavexScreen declares it: sequential, ANSI strings (156 bytes). */
typedef struct {
    char dmDeviceName[32];
    int16_t dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    int32_t dmFields;
    int32_t dmPositionX, dmPositionY;
    int32_t dmDisplayOrientation, dmDisplayFixedOutput;
    int16_t dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    int16_t dmLogPixels;
    int32_t dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
    int32_t dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2;
    int32_t dmPanningWidth, dmPanningHeight;
} DEVMODEA;

_Static_assert(offsetof(DEVMODEA, dmPositionX) == 44, "DEVMODE layout");
_Static_assert(offsetof(DEVMODEA, dmBitsPerPel) == 104, "DEVMODE layout");
_Static_assert(sizeof(DEVMODEA) == 156, "DEVMODE layout");

#define ENUM_CURRENT_SETTINGS (-1)
#define ENUM_REGISTRY_SETTINGS (-2)
#define DM_POSITION 0x00000020
#define DM_BITSPERPEL 0x00040000
#define DM_PELSWIDTH 0x00080000
#define DM_PELSHEIGHT 0x00100000

/*
 * The display's current mode, from the X display's default screen: its size and depth, at
 * position 0,0. The display has that one mode, so mode numbers above 0 have none (returns 0).
 */
int EnumDisplaySettings(const char *deviceName, int modeNum, DEVMODEA *dm)
{
    Display *dpy = display();
    int screen;
    if (!dpy || !dm || modeNum > 0 || modeNum < ENUM_REGISTRY_SETTINGS)
        return 0;
    screen = x.XDefaultScreen(dpy);
    memset(dm->dmDeviceName, 0, sizeof dm->dmDeviceName);
    if (deviceName)
        strncpy(dm->dmDeviceName, deviceName, sizeof dm->dmDeviceName - 1);
    dm->dmFields = DM_POSITION | DM_BITSPERPEL | DM_PELSWIDTH | DM_PELSHEIGHT;
    dm->dmPositionX = 0;
    dm->dmPositionY = 0;
    dm->dmBitsPerPel = x.XDefaultDepth(dpy, screen);
    dm->dmPelsWidth = x.XDisplayWidth(dpy, screen);
    dm->dmPelsHeight = x.XDisplayHeight(dpy, screen);
    return 1;
}
