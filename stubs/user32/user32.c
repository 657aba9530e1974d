/* Stand-in for the two user32.dll calls the program makes; Mono has no user32.dll.
 * Built as libuser32.so beside the exe, where Mono's DllImport("user32.dll") finds it. */
#include <stdlib.h>
#include <string.h>

static char *names[0x3FFF];
static unsigned int count;

/* One id from 0xC000 up for each distinct name, as the system does. */
unsigned int RegisterWindowMessage(const char *name)
{
	unsigned int i;
	if (name == NULL || *name == '\0')
		return 0;
	for (i = 0; i < count; i++)
		if (strcmp(names[i], name) == 0)
			return 0xC000 + i;
	if (count == sizeof(names) / sizeof(names[0]))
		return 0;
	names[count] = strdup(name);
	return 0xC000 + count++;
}

/* Under X the window manager decides which window comes forward; the form brings itself to the
 * front, so this only reports success for a window handle. */
int SetForegroundWindow(void *hWnd)
{
	return hWnd != NULL;
}
