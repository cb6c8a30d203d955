// Stand-in for the Win32 calls the exporter makes: the save dialog asks on standard input, a message box prints.
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* OPENFILENAMEW, x64 layout (the stand-in reads lpstrTitle, lpstrFile and nMaxFile). */
typedef struct {
  uint32_t lStructSize;
  void *hwndOwner, *hInstance;
  const uint16_t *lpstrFilter;
  uint16_t *lpstrCustomFilter;
  uint32_t nMaxCustFilter, nFilterIndex;
  uint16_t *lpstrFile;
  uint32_t nMaxFile;
  uint16_t *lpstrFileTitle;
  uint32_t nMaxFileTitle;
  const uint16_t *lpstrInitialDir, *lpstrTitle;
  uint32_t Flags;
  uint16_t nFileOffset, nFileExtension;
  const uint16_t *lpstrDefExt;
  intptr_t lCustData;
  void *lpfnHook;
  const uint16_t *lpTemplateName;
  void *pvReserved;
  uint32_t dwReserved, FlagsEx;
} OPENFILENAMEW;

static void put_utf8(const uint16_t *s) {
  for (; s && *s; s++) {
    uint32_t c = *s;
    if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00); s++; }
    if (c < 0x80) putchar(c);
    else if (c < 0x800) { putchar(0xC0 | c >> 6); putchar(0x80 | (c & 63)); }
    else if (c < 0x10000) { putchar(0xE0 | c >> 12); putchar(0x80 | (c >> 6 & 63)); putchar(0x80 | (c & 63)); }
    else { putchar(0xF0 | c >> 18); putchar(0x80 | (c >> 12 & 63)); putchar(0x80 | (c >> 6 & 63)); putchar(0x80 | (c & 63)); }
  }
}

/* UTF-8 to UTF-16 into out[max]; returns the length, or -1 when it does not fit. */
static int to_utf16(const unsigned char *s, uint16_t *out, int max) {
  int n = 0;
  while (*s) {
    uint32_t c = *s++;
    int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    if (more) c &= 0x3F >> more;
    for (; more && (*s & 0xC0) == 0x80; more--) c = c << 6 | (*s++ & 63);
    if (n + (c >= 0x10000) + 2 > max) return -1;
    if (c >= 0x10000) { out[n++] = 0xD800 + ((c - 0x10000) >> 10); c = 0xDC00 + ((c - 0x10000) & 0x3FF); }
    out[n++] = c;
  }
  out[n] = 0;
  return n;
}

/* Asks for the file name on standard input; an empty line or end of input cancels (returns 0). */
int GetSaveFileNameW(OPENFILENAMEW *ofn) {
  char line[4096];
  put_utf8(ofn->lpstrTitle ? ofn->lpstrTitle : u"Save As");
  fputs(": ", stdout);
  fflush(stdout);
  if (!fgets(line, sizeof line, stdin)) return 0;
  line[strcspn(line, "\r\n")] = 0;
  if (!line[0]) return 0;
  return to_utf16((const unsigned char *)line, ofn->lpstrFile, ofn->nMaxFile) >= 0;
}

/* Prints caption and text and answers OK (IDOK). */
int MessageBoxW(void *owner, const uint16_t *text, const uint16_t *caption, unsigned type) {
  (void)owner; (void)type;
  put_utf8(caption);
  fputs(": ", stdout);
  put_utf8(text);
  putchar('\n');
  fflush(stdout);
  return 1;
}
