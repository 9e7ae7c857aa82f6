/* Stand-in for the Windows system libraries that the program calls through P/Invoke (shell32, user32,
   winmm), built as libshell32.so, libuser32.so and libwinmm.so beside the program so that Mono finds them
   on Linux: the shell's known folders lie under $HOME/Documents, caret and icon calls do nothing, file
   icons are not known and there is no sound device. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int SHGetFolderPath(void *hwndOwner, int nFolder, void *hToken, unsigned int dwFlags, char *pszPath)
{
    const char *home = getenv("HOME");
    snprintf(pszPath, 260, "%s/Documents", home ? home : "/tmp");
    return 0;
}

void *SHGetFileInfo(const char *pszPath, unsigned int dwFileAttributes, void *psfi, unsigned int cbFileInfo, unsigned int uFlags)
{
    memset(psfi, 0, cbFileInfo);
    return 0;
}

int HideCaret(void *hWnd) { return 1; }

int DestroyIcon(void *hIcon) { return 1; }

/* MCIERR_DEVICE_NOT_INSTALLED: no sound device on this machine. */
unsigned int mciSendString(const char *command, char *returnValue, int returnLength, void *winHandle) { return 306; }
