/*
 * Stand-in for the two user32.dll entry points SystemManager calls to hide and show the Windows
 * taskbar (FindWindow("Shell_TrayWnd", "") and ShowWindow), built as libWinShell.so and mapped in
 * by the dllmap of LorveLio.exe.config. There is no Windows shell here: FindWindow finds no window
 * (0), and ShowWindow on it changes nothing and says the window was not visible before (0).
 */
int FindWindow(const char *className, const char *windowText) { return 0; }

int ShowWindow(int hwnd, int command) { return 0; }
