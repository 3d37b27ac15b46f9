/*
 * Stands in for the Windows library user32.dll under Mono on Linux. The parts call it for
 * window-level touches Mono's Windows Forms has no native window for: sending a message to a
 * control (cue banners, balloons), the system menu of a form, the state of a key. Here a message
 * is not handled (returns 0), there is no system menu (NULL, and enabling an item of it does
 * nothing) and no key reads as down.
 */
#include <stdint.h>

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, const void *lParam)
{
	return 0;
}

intptr_t SendMessageW(void *hWnd, int msg, intptr_t wParam, const void *lParam)
{
	return 0;
}

intptr_t SendMessageA(void *hWnd, int msg, intptr_t wParam, const void *lParam)
{
	return 0;
}

void *GetSystemMenu(void *hWnd, int revert)
{
	return 0;
}

/* -1: the menu item does not exist (there is no menu). */
int EnableMenuItem(void *hMenu, int enableItem, int enable)
{
	return -1;
}

short GetKeyState(int vKey)
{
	return 0;
}
