/* Stand-in for the Windows system libraries that the program calls through P/Invoke (shell32, user32,
   winmm), built as libshell32.so, libuser32.so and libwinmm.so beside the program so that Mono finds them
   on Linux: the shell's known folders lie under $HOME/Documents, caret calls do nothing, a file's icon is a
   blank one (under Mono an icon handle is a libgdiplus bitmap, freed by DestroyIcon) and there is no sound
   device. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipCreateHICONFromBitmap(void *bitmap, void **hicon);
int GdipDisposeImage(void *image);

int SHGetFolderPath(void *hwndOwner, int nFolder, void *hToken, unsigned int dwFlags, char *pszPath)
{
    const char *home = getenv("HOME");
    snprintf(pszPath, 260, "%s/Documents", home ? home : "/tmp");
    return 0;
}

void *SHGetFileInfo(const char *pszPath, unsigned int dwFileAttributes, void *psfi, unsigned int cbFileInfo, unsigned int uFlags)
{
    int size = (uFlags & 1) ? 16 : 32; /* SHGFI_SMALLICON */
    void *bitmap;
    memset(psfi, 0, cbFileInfo);
    /* hIcon is the first field of SHFILEINFO: a blank 32bpp ARGB bitmap made into an icon. */
    GdipCreateBitmapFromScan0(size, size, 0, 0x26200A, NULL, &bitmap);
    GdipCreateHICONFromBitmap(bitmap, (void **)psfi);
    GdipDisposeImage(bitmap);
    return (void *)1;
}

int HideCaret(void *hWnd) { return 1; }

int DestroyIcon(void *hIcon) { return GdipDisposeImage(hIcon) == 0; }

/* MCIERR_DEVICE_NOT_INSTALLED: no sound device on this machine. */
unsigned int mciSendString(const char *command, char *returnValue, int returnLength, void *winHandle) { return 306; }
