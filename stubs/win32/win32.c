/*
 * Stands in for the Windows functions that EvvaTo's BRANELORFilenameEdit (shlwapi.dll: PathCompactPath;
 * gdi32.dll: SelectObject, DeleteObject) and BranelorMessageBox (user32: GetSystemMenu,
 * GetMenuItemCount, RemoveMenu, DrawMenuBar) call. EvvaTo.dll.config maps those DLL names here.
 *
 * PathCompactPath really shortens the path to the pixel width, by an average character width of the
 * font last selected: under Mono, Font.ToHfont gives the libgdiplus font, whose size GdipGetFontSize
 * tells. There is no system menu under X11, so the menu functions change nothing.
 */
#include <dlfcn.h>
#include <string.h>

static void *selected_font;

/* Average character width in pixels of the selected font: 0.55 em at 96 dpi; 7 without a font. */
static double average_char_width(void)
{
	static int (*get_size)(void *, float *);
	static int (*get_unit)(void *, int *);
	static const double pixels_per_unit[] = { 1, 1, 1, 96.0 / 72, 96, 96.0 / 300, 96 / 25.4 };
	float size;
	int unit;

	if (!get_size) {
		void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
		if (!gdiplus)
			gdiplus = dlopen("libgdiplus.so", RTLD_LAZY);
		if (gdiplus) {
			get_size = (int (*)(void *, float *))dlsym(gdiplus, "GdipGetFontSize");
			get_unit = (int (*)(void *, int *))dlsym(gdiplus, "GdipGetFontUnit");
		}
	}
	if (!selected_font || !get_size || !get_unit || get_size(selected_font, &size) != 0
	    || get_unit(selected_font, &unit) != 0 || unit < 0 || unit > 6)
		return 7;
	return 0.55 * size * pixels_per_unit[unit];
}

/* Start of the UTF-8 character that holds byte i. */
static size_t char_start(const char *s, size_t i)
{
	while (i > 0 && ((unsigned char)s[i] & 0xC0) == 0x80)
		i--;
	return i;
}

/*
 * Shortens path in place to fit dx pixels: the file name stays and "..." stands where directories
 * were cut, e.g. "/home/user/data/file.txt" becomes "/home/.../file.txt". A file name that alone is
 * too long is cut at its end and ends in "...".
 */
int PathCompactPath(void *hdc, char *path, int dx)
{
	size_t length = strlen(path), fit, name, keep;
	double width = average_char_width();
	const char *slash = strrchr(path, '/'), *backslash = strrchr(path, '\\');
	const char *separator = slash > backslash ? slash : backslash;
	char name_part[4096];

	fit = dx > 0 ? (size_t)(dx / width) : 0;
	if (length <= fit)
		return 1;
	name = separator ? (size_t)(separator - path) : 0;
	if (separator && fit >= length - name + 3) {
		/* keep + "..." + separator and file name */
		keep = char_start(path, fit - (length - name) - 3);
		strncpy(name_part, separator, sizeof name_part - 1);
		name_part[sizeof name_part - 1] = 0;
		strcpy(path + keep, "...");
		strcpy(path + keep + 3, name_part);
		return 1;
	}
	if (separator)
		memmove(path, separator + 1, length - name);
	length = strlen(path);
	if (length > fit) {
		keep = fit > 3 ? char_start(path, fit - 3) : 0;
		strcpy(path + keep, fit >= 3 ? "..." : "");
	}
	return 1;
}

/* Remembers the font for PathCompactPath; returns the object selected before. */
void *SelectObject(void *hdc, void *object)
{
	void *old = selected_font;
	selected_font = object;
	return old;
}

int DeleteObject(void *object)
{
	if (object == selected_font)
		selected_font = 0;
	return 1;
}

/* No system menu exists under X11. */
void *GetSystemMenu(void *window, int revert)
{
	return 0;
}

int GetMenuItemCount(void *menu)
{
	return 0;
}

int RemoveMenu(void *menu, int position, int flags)
{
	return 0;
}

int DrawMenuBar(void *window)
{
	return 1;
}
