/* Stand-in for the Windows API (user32, gdi32, kernel32) under Mono on Linux.
 * Windows is a host that is not rebuilt: each function here does what Windows does when it has
 * nothing to offer, or records what it is told, so that the project's [DllImport] calls return
 * instead of throwing EntryPointNotFoundException. run.sh builds it as libwin32.so and maps
 * user32.dll, gdi32.dll and kernel32.dll to it through MONO_CONFIG. */
#include <stdint.h>
#include <stddef.h>

typedef intptr_t HANDLE;

/* kernel32 */

/* No Windows DLL can be loaded here. */
HANDLE LoadLibrary(const void *name) { (void)name; return 0; }

/* user32 */

/* GetDC, GetWindowDC and ReleaseDC: in the device-context block at the end (device contexts on X windows). */

/* ---- CCWin (CCWin/src/CCWin/Win32/NativeMethods.cs) ---- */
#include <string.h>
#include <X11/Xlib.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;

/* user32 */

/* There is no window manager to animate, move or show windows for: report failure. */
int AnimateWindow(HANDLE hwnd, int time, int flags) { (void)hwnd; (void)time; (void)flags; return 0; }
int SetWindowPos(HANDLE hwnd, HANDLE after, int x, int y, int cx, int cy, unsigned flags)
{ (void)hwnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags; return 0; }
int ShowWindow(HANDLE hwnd, int cmd) { (void)hwnd; (void)cmd; return 0; }
int UpdateLayeredWindow(HANDLE hwnd, HANDLE hdcDst, POINT *pptDst, void *psize, HANDLE hdcSrc, POINT *pptSrc,
                        int crKey, void *pblend, int flags)
{ (void)hwnd; (void)hdcDst; (void)pptDst; (void)psize; (void)hdcSrc; (void)pptSrc; (void)crKey; (void)pblend; (void)flags; return 0; }

/* Painting: no device context is handed out; the PAINTSTRUCT (hdc first, then fErase, rcPaint, ...,
 * 64 bytes on 64-bit) is filled with zeros. */
HANDLE BeginPaint(HANDLE hwnd, void *ps) { (void)hwnd; memset(ps, 0, 72); return 0; }
int EndPaint(HANDLE hwnd, void *ps) { (void)hwnd; (void)ps; return 1; }

/* Plain geometry. */
int EqualRect(const RECT *a, const RECT *b)
{ return a->left == b->left && a->top == b->top && a->right == b->right && a->bottom == b->bottom; }

/* Window geometry comes from the X server: under Mono a control's Handle is its X window. */
static Display *x_display(void)
{
    static Display *display;
    if (!display) display = XOpenDisplay(NULL);
    return display;
}
static int x_ignore_error(Display *d, XErrorEvent *e) { (void)d; (void)e; return 0; }

/* Screen rectangle of an X window; 0 when the handle is no window. */
static int x_window_rect(HANDLE hwnd, RECT *rc)
{
    Display *d = x_display();
    XWindowAttributes attr;
    Window child;
    int x = 0, y = 0, ok = 0;
    if (!d || !hwnd) return 0;
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    if (XGetWindowAttributes(d, (Window)hwnd, &attr) &&
        XTranslateCoordinates(d, (Window)hwnd, attr.root, 0, 0, &x, &y, &child)) {
        rc->left = x; rc->top = y; rc->right = x + attr.width; rc->bottom = y + attr.height;
        ok = 1;
    }
    XSync(d, False);
    XSetErrorHandler(previous);
    return ok;
}

int GetWindowRect(HANDLE hwnd, RECT *rc)
{
    if (x_window_rect(hwnd, rc)) return 1;
    memset(rc, 0, sizeof *rc);
    return 0;
}

/* As Windows lays out a combo box: a button SM_CXVSCROLL (17) wide at the right inside a 1-pixel
 * border, the item area left of it; the button reads as pressed while the left mouse button is
 * held over it. The edit window is the combo's child window at the item area's top-left corner
 * (Mono's edit box of a DropDown or Simple combo, 0 in DropDownList), given as the window inside
 * it, as a control's handle is (see GetWindowDC). */
typedef struct { int cbSize; RECT rcItem; RECT rcButton; int stateButton; HANDLE hwndCombo, hwndEdit, hwndList; } COMBOBOXINFO;
int GetComboBoxInfo(HANDLE hwnd, COMBOBOXINFO *info)
{
    RECT rc;
    int cb = info->cbSize;
    memset(info, 0, (size_t)cb);
    info->cbSize = cb;
    if (!x_window_rect(hwnd, &rc)) return 0;
    int w = rc.right - rc.left, h = rc.bottom - rc.top;
    info->rcButton.left = w - 1 - 17; info->rcButton.top = 1; info->rcButton.right = w - 1; info->rcButton.bottom = h - 1;
    info->rcItem.left = 3; info->rcItem.top = 3; info->rcItem.right = info->rcButton.left - 1; info->rcItem.bottom = h - 3;
    info->hwndCombo = hwnd;
    Display *d = x_display();
    Window root, child, up, *children = NULL;
    int rx, ry, wx, wy;
    unsigned mask, count = 0;
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    if (XTranslateCoordinates(d, (Window)hwnd, (Window)hwnd, info->rcItem.left, info->rcItem.top, &wx, &wy, &child) &&
        child != None && XQueryTree(d, child, &root, &up, &children, &count) && count > 0)
        info->hwndEdit = (HANDLE)children[0];
    if (children) XFree(children);
    if (XQueryPointer(d, (Window)hwnd, &root, &child, &rx, &ry, &wx, &wy, &mask) && (mask & Button1Mask) &&
        wx >= info->rcButton.left && wx < info->rcButton.right && wy >= info->rcButton.top && wy < info->rcButton.bottom)
        info->stateButton = 8; /* STATE_SYSTEM_PRESSED */
    XSync(d, False);
    XSetErrorHandler(previous);
    return 1;
}

/* The cursor is not described here: the struct keeps its cbSize, the rest is zero. */
int GetCursorInfo(void *pci)
{ int cb = *(int *)pci; memset(pci, 0, (size_t)cb); *(int *)pci = cb; return 0; }

/* No parent window is known. */
HANDLE GetParent(HANDLE hwnd) { (void)hwnd; return 0; }

/* Window longs: recorded per window and index; SetWindowLong returns the previous value. */
static struct { HANDLE hwnd; int index; int value; } window_longs[256];
static int window_long_count;
int GetWindowLong(HANDLE hwnd, int index)
{
    for (int i = 0; i < window_long_count; i++)
        if (window_longs[i].hwnd == hwnd && window_longs[i].index == index) return window_longs[i].value;
    return 0;
}
int SetWindowLong(HANDLE hwnd, int index, int value)
{
    for (int i = 0; i < window_long_count; i++)
        if (window_longs[i].hwnd == hwnd && window_longs[i].index == index) {
            int previous = window_longs[i].value;
            window_longs[i].value = value;
            return previous;
        }
    if (window_long_count < 256) {
        window_longs[window_long_count].hwnd = hwnd;
        window_longs[window_long_count].index = index;
        window_longs[window_long_count++].value = value;
    }
    return 0;
}

/* Nothing holds the mouse capture. (SendMessage is in the window-state block near the end.) */
int ReleaseCapture(void) { return 0; }

/* gdi32: with no device contexts, copying, creating and selecting fail. */
int BitBlt(HANDLE hdc, int x, int y, int cx, int cy, HANDLE hdcSrc, int x1, int y1, int rop)
{ (void)hdc; (void)x; (void)y; (void)cx; (void)cy; (void)hdcSrc; (void)x1; (void)y1; (void)rop; return 0; }
HANDLE CreateCompatibleDC(HANDLE hdc) { (void)hdc; return 0; }
int DeleteDC(HANDLE hdc) { (void)hdc; return 0; }
int DeleteObject(HANDLE obj) { (void)obj; return 0; }
HANDLE SelectObject(HANDLE hdc, HANDLE obj) { (void)hdc; (void)obj; return 0; }

/* ---- FrmCapture's low-level mouse hook (MouseHook) and the window under the pointer ---- */
#include <pthread.h>
#include <stdlib.h>
#include <sys/select.h>
#include <time.h>

/* The desktop is the X root window. */
HANDLE GetDesktopWindow(void)
{
    Display *d = x_display();
    return d ? (HANDLE)DefaultRootWindow(d) : 0;
}

/* Screen coordinates to the window's own, as the X server translates them. */
int ScreenToClient(HANDLE hwnd, POINT *pt)
{
    Display *d = x_display();
    Window child;
    int x, y, ok;
    if (!d || !hwnd) return 0;
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    ok = XTranslateCoordinates(d, DefaultRootWindow(d), (Window)hwnd, pt->x, pt->y, &x, &y, &child);
    XSync(d, False);
    XSetErrorHandler(previous);
    if (ok) { pt->x = x; pt->y = y; }
    return ok;
}

/* The child of parent that holds pt (in parent's coordinates), the topmost first; parent itself when no child does,
 * 0 when pt lies outside parent. CWP_SKIPINVISIBLE (1) skips windows that are not viewable; the X server knows no
 * disabled windows, so CWP_SKIPDISABLED (2) skips none. */
HANDLE ChildWindowFromPointEx(HANDLE parent, POINT pt, unsigned flags)
{
    Display *d = x_display();
    XWindowAttributes attr;
    Window root, up, *children = NULL;
    unsigned count = 0;
    HANDLE found = 0;
    if (!d || !parent) return 0;
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    if (XGetWindowAttributes(d, (Window)parent, &attr) && pt.x >= 0 && pt.y >= 0 && pt.x < attr.width && pt.y < attr.height) {
        found = parent;
        if (XQueryTree(d, (Window)parent, &root, &up, &children, &count)) {
            for (unsigned i = count; i-- > 0;) {
                if (!XGetWindowAttributes(d, children[i], &attr)) continue;
                if ((flags & 1) && (attr.map_state != IsViewable || attr.class == InputOnly)) continue;
                if (pt.x >= attr.x && pt.y >= attr.y &&
                    pt.x < attr.x + attr.width + 2 * attr.border_width && pt.y < attr.y + attr.height + 2 * attr.border_width) {
                    found = (HANDLE)children[i];
                    break;
                }
            }
            if (children) XFree(children);
        }
    }
    XSync(d, False);
    XSetErrorHandler(previous);
    return found;
}

/* Low-level mouse hooks (WH_MOUSE_LL, 14) form a chain, newest first. One thread watches the X server for them all:
 * it polls the pointer (XQueryPointer) for moves and button changes, and holds each press of buttons 1 to 3 with a
 * passive grab on the root window, so that the hook hears it before any window does, as on Windows. The X server
 * can replay a held press to the window but not a release: the left press is replayed (a drag follows) and its
 * release reaches the hook by polling, after the window; for the other buttons the grab is kept until the release,
 * so the hook hears both first, and the window then gets the click as sent events. The newest procedure is called
 * on that thread with HC_ACTION, the message (WM_MOUSEMOVE, WM_LBUTTONDOWN, ...) and an MSLLHOOKSTRUCT; bringing
 * the call to a UI thread is the caller's part. */
typedef intptr_t (*HOOKPROC)(int code, intptr_t wparam, void *lparam);
typedef struct { POINT pt; unsigned mouseData, flags, time; uintptr_t dwExtraInfo; } MSLLHOOKSTRUCT;
typedef struct hook { HOOKPROC proc; struct hook *next; } HOOK;
static HOOK *hooks;
static pthread_mutex_t hooks_lock = PTHREAD_MUTEX_INITIALIZER;
static int hook_watcher_state; /* 0 none, 1 watching, 2 leaving */
static pthread_t hook_watcher;

static const unsigned button_masks[4] = { 0, Button1Mask, Button2Mask, Button3Mask };
static const int button_down[4] = { 0, 0x201, 0x207, 0x204 }, button_up[4] = { 0, 0x202, 0x208, 0x205 };

static void hook_call(int msg, int x, int y)
{
    HOOKPROC proc = 0;
    struct timespec now;
    pthread_mutex_lock(&hooks_lock);
    if (hooks) proc = hooks->proc;
    pthread_mutex_unlock(&hooks_lock);
    if (!proc) return;
    clock_gettime(CLOCK_MONOTONIC, &now);
    MSLLHOOKSTRUCT info = { { x, y }, 0, 0, (unsigned)(now.tv_sec * 1000 + now.tv_nsec / 1000000), 0 };
    proc(0, msg, &info);
}

/* A click the grab kept from the windows, sent to the deepest window under the pointer. */
static void hook_send_click(Display *d, XButtonEvent *release)
{
    Window w = release->root, child;
    int x, y;
    while (XTranslateCoordinates(d, release->root, w, release->x_root, release->y_root, &x, &y, &child) && child != None)
        w = child;
    XEvent e;
    e.xbutton = *release;
    e.xbutton.window = w;
    e.xbutton.subwindow = None;
    e.xbutton.x = x;
    e.xbutton.y = y;
    e.xbutton.type = ButtonPress;
    e.xbutton.state &= ~button_masks[release->button];
    XSendEvent(d, w, True, ButtonPressMask, &e);
    e.xbutton.type = ButtonRelease;
    e.xbutton.state |= button_masks[release->button];
    XSendEvent(d, w, True, ButtonReleaseMask, &e);
}

static void *hook_watch(void *unused)
{
    Display *d = XOpenDisplay(NULL);
    Window root, r, c;
    int x, y, wx, wy, lastx = -1, lasty = -1;
    unsigned mask, held = 0;
    (void)unused;
    if (!d) return NULL;
    root = DefaultRootWindow(d);
    for (int b = 1; b <= 3; b++)
        XGrabButton(d, b, AnyModifier, root, False, ButtonPressMask | ButtonReleaseMask, GrabModeSync, GrabModeAsync, None, None);
    for (;;) {
        pthread_mutex_lock(&hooks_lock);
        int leaving = hooks == NULL;
        if (leaving) hook_watcher_state = 2;
        pthread_mutex_unlock(&hooks_lock);
        if (leaving) break;
        while (XPending(d)) {
            XEvent e;
            XNextEvent(d, &e);
            if (e.type != ButtonPress && e.type != ButtonRelease) continue;
            int b = e.xbutton.button;
            if (e.type == ButtonPress && !(held & button_masks[b])) {
                held |= button_masks[b];
                hook_call(button_down[b], e.xbutton.x_root, e.xbutton.y_root);
            } else if (e.type == ButtonRelease && (held & button_masks[b])) {
                held &= ~button_masks[b];
                hook_call(button_up[b], e.xbutton.x_root, e.xbutton.y_root);
            }
            if (b == 1) XAllowEvents(d, ReplayPointer, CurrentTime);
            else if (e.type == ButtonPress) XAllowEvents(d, AsyncPointer, CurrentTime);
            else hook_send_click(d, &e.xbutton);
            XFlush(d);
        }
        if (XQueryPointer(d, root, &r, &c, &x, &y, &wx, &wy, &mask)) {
            if (x != lastx || y != lasty) {
                lastx = x;
                lasty = y;
                hook_call(0x200, x, y);
            }
            for (int b = 1; b <= 3; b++) {
                if ((mask & button_masks[b]) && !(held & button_masks[b])) hook_call(button_down[b], x, y);
                if (!(mask & button_masks[b]) && (held & button_masks[b])) hook_call(button_up[b], x, y);
            }
            held = mask & (Button1Mask | Button2Mask | Button3Mask);
        }
        fd_set fds;
        struct timeval wait = { 0, 10000 };
        FD_ZERO(&fds);
        FD_SET(ConnectionNumber(d), &fds);
        select(ConnectionNumber(d) + 1, &fds, NULL, NULL, &wait);
    }
    XCloseDisplay(d);
    return NULL;
}

HANDLE SetWindowsHookEx(int id, HOOKPROC proc, HANDLE module, unsigned thread)
{
    (void)module; (void)thread;
    if (id != 14 || !proc) return 0; /* only WH_MOUSE_LL is offered */
    HOOK *h = malloc(sizeof *h);
    if (!h) return 0;
    h->proc = proc;
    pthread_mutex_lock(&hooks_lock);
    h->next = hooks;
    hooks = h;
    int state = hook_watcher_state;
    if (state != 1) hook_watcher_state = 1;
    pthread_mutex_unlock(&hooks_lock);
    if (state != 1) {
        /* a watcher that saw the chain empty is leaving: let it go (and drop its grabs) first */
        if (state == 2) pthread_join(hook_watcher, NULL);
        if (pthread_create(&hook_watcher, NULL, hook_watch, NULL) != 0) hook_watcher_state = 0;
    }
    return (HANDLE)h;
}

int UnhookWindowsHookEx(HANDLE hhk)
{
    int found = 0;
    pthread_mutex_lock(&hooks_lock);
    for (HOOK **p = &hooks; *p; p = &(*p)->next)
        if (*p == (HOOK *)hhk) {
            HOOK *h = *p;
            *p = h->next;
            free(h);
            found = 1;
            break;
        }
    pthread_mutex_unlock(&hooks_lock);
    return found;
}

/* The next older hook in the chain, or 0 when hhk is the last. */
intptr_t CallNextHookEx(HANDLE hhk, int code, intptr_t wparam, void *lparam)
{
    HOOKPROC next = 0;
    pthread_mutex_lock(&hooks_lock);
    for (HOOK *h = hooks; h; h = h->next)
        if (h == (HOOK *)hhk) {
            if (h->next) next = h->next->proc;
            break;
        }
    pthread_mutex_unlock(&hooks_lock);
    return next ? next(code, wparam, lparam) : 0;
}

/* ---- window states: CCWin forms (TalteNiaMain, SkinMain) ---- */
#include <unistd.h>

/* With no window manager, the stand-in moves, minimises, maximises and restores windows itself, on the top-level X
 * window that holds the control's window (the one a window manager would move). Windows keeps the same states:
 * a minimised window sits at (-32000, -32000), a maximised one fills the screen, and both remember where to go back. */
static Window x_toplevel(Display *d, Window w)
{
    Window root, parent, *children;
    unsigned count;
    while (XQueryTree(d, w, &root, &parent, &children, &count)) {
        if (children) XFree(children);
        if (parent == root) break;
        w = parent;
    }
    return w;
}

static struct { Window top; int zoomed, iconic; RECT normal, before_min; } window_states[256];
static int window_state_count;
static int x_window_state(Window top, int add)
{
    for (int i = 0; i < window_state_count; i++)
        if (window_states[i].top == top) return i;
    if (!add || window_state_count == 256) return -1;
    memset(&window_states[window_state_count], 0, sizeof window_states[0]);
    window_states[window_state_count].top = top;
    return window_state_count++;
}

static void x_place(Display *d, Window top, RECT rc)
{ XMoveResizeWindow(d, top, rc.left, rc.top, (unsigned)(rc.right - rc.left), (unsigned)(rc.bottom - rc.top)); }

/* SC_MOVE: the window follows the pointer while the left button is held, as in Windows' move loop. */
static void x_move_loop(Display *d, Window top, RECT rc)
{
    Window root = DefaultRootWindow(d), r, c;
    int sx, sy, px, py, wx, wy, lx, ly;
    unsigned mask;
    if (!XQueryPointer(d, root, &r, &c, &sx, &sy, &wx, &wy, &mask)) return;
    lx = px = sx; ly = py = sy;
    while (mask & Button1Mask) {
        if (px != lx || py != ly) {
            XMoveWindow(d, top, rc.left + px - sx, rc.top + py - sy);
            XFlush(d);
            lx = px; ly = py;
        }
        usleep(10000);
        if (!XQueryPointer(d, root, &r, &c, &px, &py, &wx, &wy, &mask)) break;
    }
}

/* Only WM_SYSCOMMAND (0x112) is answered: SC_MOVE, SC_MINIMIZE, SC_MAXIMIZE and SC_RESTORE. */
HANDLE SendMessage(HANDLE hwnd, int msg, int wparam, int lparam)
{
    Display *d = x_display();
    RECT rc;
    (void)lparam;
    if (msg != 0x112 || !d || !hwnd) return 0;
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    Window top = x_toplevel(d, (Window)hwnd);
    int command = wparam & 0xFFF0;
    /* A window gets a state record when it is first minimised or maximised. */
    int i = x_window_state(top, command == 0xF020 || command == 0xF030);
    if (x_window_rect(top, &rc)) {
        if (command == 0xF010) /* SC_MOVE */
            x_move_loop(d, top, rc);
        else if (i >= 0) switch (command) {
        case 0xF020: /* SC_MINIMIZE */
            if (!window_states[i].iconic) {
                window_states[i].before_min = rc;
                window_states[i].iconic = 1;
                XMoveWindow(d, top, -32000, -32000);
            }
            break;
        case 0xF030: /* SC_MAXIMIZE */
            if (!window_states[i].zoomed) {
                XWindowAttributes root;
                XGetWindowAttributes(d, DefaultRootWindow(d), &root);
                RECT screen = { 0, 0, root.width, root.height };
                window_states[i].normal = rc;
                window_states[i].zoomed = 1;
                x_place(d, top, screen);
            }
            break;
        case 0xF120: /* SC_RESTORE */
            if (window_states[i].iconic) {
                window_states[i].iconic = 0;
                x_place(d, top, window_states[i].before_min);
            } else if (window_states[i].zoomed) {
                window_states[i].zoomed = 0;
                x_place(d, top, window_states[i].normal);
            }
            break;
        }
    }
    XSync(d, False);
    XSetErrorHandler(previous);
    return 0;
}

int IsZoomed(HANDLE hwnd)
{
    Display *d = x_display();
    if (!d || !hwnd) return 0;
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    int i = x_window_state(x_toplevel(d, (Window)hwnd), 0);
    XSetErrorHandler(previous);
    return i >= 0 && window_states[i].zoomed;
}

/* ---- device contexts (SkinComboBox's watermark, RichTextTransparent's line) ---- */
#include <dlfcn.h>

/* A device context here is a libgdiplus Graphics drawing on the X window, which Graphics.FromHdc takes as it is
 * (it clones it). libgdiplus is loaded when first needed; without it no device context is handed out (0). */
static int (*gdip_create_from_drawable)(Drawable drawable, Display *display, void **graphics);
static int (*gdip_delete_graphics)(void *graphics);
static HANDLE handed_dcs[64];

static HANDLE x_dc(Window w)
{
    static int loaded;
    Display *d = x_display();
    XWindowAttributes attr;
    void *graphics = NULL;
    int i, ok;
    if (!loaded) {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
        loaded = 1;
        if (gdiplus) {
            gdip_create_from_drawable = (int (*)(Drawable, Display *, void **))dlsym(gdiplus, "GdipCreateFromXDrawable_linux");
            gdip_delete_graphics = (int (*)(void *))dlsym(gdiplus, "GdipDeleteGraphics");
        }
    }
    if (!d || !gdip_create_from_drawable || !gdip_delete_graphics) return 0;
    for (i = 0; i < 64 && handed_dcs[i]; i++) ;
    if (i == 64) return 0;
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    ok = XGetWindowAttributes(d, w, &attr);
    XSetErrorHandler(previous);
    if (!ok || gdip_create_from_drawable(w, d, &graphics) != 0 || !graphics) return 0;
    handed_dcs[i] = (HANDLE)graphics;
    return (HANDLE)graphics;
}

/* The window's client area: under Mono a control's handle is that X window; no window (0) is the screen. */
HANDLE GetDC(HANDLE hwnd)
{
    Display *d = x_display();
    if (!d) return 0;
    return x_dc(hwnd ? (Window)hwnd : DefaultRootWindow(d));
}

/* The whole window, frame included: Mono puts a control's window inside one that holds its frame (the parent),
 * except for a top-level window with no frame window around it. */
HANDLE GetWindowDC(HANDLE hwnd)
{
    Display *d = x_display();
    Window root, parent = None, *children = NULL;
    unsigned count;
    if (!d) return 0;
    if (!hwnd) return x_dc(DefaultRootWindow(d));
    XErrorHandler previous = XSetErrorHandler(x_ignore_error);
    int ok = XQueryTree(d, (Window)hwnd, &root, &parent, &children, &count);
    XSync(d, False);
    XSetErrorHandler(previous);
    if (children) XFree(children);
    if (!ok) return 0;
    return x_dc(parent != root ? parent : (Window)hwnd);
}

/* What was drawn goes to the X server; releasing a DC that was never handed out fails, as on Windows. */
int ReleaseDC(HANDLE hwnd, HANDLE hdc)
{
    (void)hwnd;
    for (int i = 0; i < 64; i++)
        if (hdc && handed_dcs[i] == hdc) {
            handed_dcs[i] = 0;
            gdip_delete_graphics((void *)hdc);
            XFlush(x_display());
            return 1;
        }
    return 0;
}
