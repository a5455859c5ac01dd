// A plug-in library: the four entry points the setup IDE and the setup run-time call.
// Strings are UTF-8 and end with 0; the variables are lines, a name and its value in turn.
// Every string the library hands out is freed with PlugFree.
#include <stdlib.h>
#include <string.h>

#define EXPORT extern "C" __declspec(dllexport)

static char *copy(const char *s)
{
    char *r = (char *)malloc(strlen(s) + 1);
    strcpy(r, s);
    return r;
}

// Edits an action's settings ("" for a new action): 0 with *newSettings set, or -1 when cancelled.
EXPORT int __cdecl PlugDesignTime(int parent, const char *settings, char **newSettings)
{
    // TO-DO: show a dialog that edits the settings
    *newSettings = copy(settings);
    return 0;
}

// Runs the action and hands back all the variables in *newVariables.
EXPORT int __cdecl PlugRunTime(int parent, const char *variables, const char *settings,
                               void (__cdecl *progress)(int percent, const char *text), char **newVariables)
{
    // TO-DO: do the action's work, reporting progress, and change the variables it sets
    progress(100, "Done");
    *newVariables = copy(variables);
    return 0;
}

EXPORT const char *__cdecl PlugAbout(int parent)
{
    return "TO-DO: describe the plug-in";
}

EXPORT void __cdecl PlugFree(char *p)
{
    free(p);
}
