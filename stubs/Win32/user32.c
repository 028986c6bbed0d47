/* Stand-in for the Windows user32.dll and shell32.dll functions that HosServices and PELBETOR call.
 * Off Windows there is no system menu, shell tray or window tree, so each call answers "nothing there".
 * Built with: gcc -shared -fPIC -o libUser32.so user32.c, and copied as libuser32.so and libshell32.so. */
#include <stdint.h>

/* No system menu: NULL. */
void *GetSystemMenu(void *hWnd, int bRevert)
{
    return 0;
}

/* Invalid (NULL) menu: -1, as Windows answers. */
int GetMenuItemCount(void *hMenu)
{
    return -1;
}

/* Nothing removed: 0 (failure). */
int RemoveMenu(void *hMenu, int nPosition, int wFlags)
{
    return 0;
}

/* No such window: NULL. */
void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return 0;
}

void *FindWindowEx(void *hParent, void *hChildAfter, const char *lpClassName, const char *lpWindowName)
{
    return 0;
}

/* No window received the message: 0. */
intptr_t SendMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

/* No window, rectangle left untouched: 0 (failure). */
int GetClientRect(void *hWnd, void *lpRect)
{
    return 0;
}

/* Not reparented: NULL (failure). */
void *SetParent(void *hWndChild, void *hWndNewParent)
{
    return 0;
}

/* No tray: 0 (failure). */
int Shell_NotifyIcon(int dwMessage, void *lpData)
{
    return 0;
}
