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

/* No real device context can be handed out; callers check for 0. */
HANDLE GetWindowDC(HANDLE hwnd) { (void)hwnd; return 0; }
HANDLE GetDC(HANDLE hwnd) { (void)hwnd; return 0; }

/* Releasing a DC that was never handed out fails, as on Windows. */
int ReleaseDC(HANDLE hwnd, HANDLE hdc) { (void)hwnd; return hdc != 0; }
