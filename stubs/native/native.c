/* Stand-ins for the two Windows functions that YTPlayer calls through P/Invoke and that Mono cannot
 * find on Linux: shell32's SetCurrentProcessExplicitAppUserModelID (taskbar grouping) and dwmapi's
 * DwmSetWindowAttribute (window frame). Built as libshell32.so and libdwmapi.so; there is no taskbar
 * or frame of Windows to change, so each returns S_OK. */
int SetCurrentProcessExplicitAppUserModelID(const void *appId) { return 0; }

int DwmSetWindowAttribute(void *window, int attribute, const void *value, int size) { return 0; }
