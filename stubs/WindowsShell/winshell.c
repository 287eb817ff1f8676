/*
 * Stand-in for the two user32.dll entry points SystemManager calls to hide and show the Windows
 * taskbar (FindWindow("Shell_TrayWnd", "") and ShowWindow), built as libWinShell.so and mapped in
 * for user32.dll by the dllmap of LorveLio.exe.config. There is no Windows shell here: FindWindow
 * finds no window (0), and ShowWindow on it changes nothing and says the window was not visible
 * before (0). The library is linked to Mono's libMonoSupportW, where Mono looks for the other
 * user32 calls (SendMessage) when no user32.dll is mapped, so those are still found through it.
 */
int FindWindow(const char *className, const char *windowText) { return 0; }

int ShowWindow(int hwnd, int command) { return 0; }
