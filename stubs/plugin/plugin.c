/* Stand-in for the vendors' plug-in libraries that the program's plug-in host (src/mextend) loads:
 * one native library that can be registered under any plug-in action name.
 *
 * Entry points (plain C, UTF-8 strings):
 *   int  PlugDesignTime(int parent, const char *settings, char **newSettings)
 *        Hands back the settings it is given, or for a new action (empty settings) the default
 *        settings "PLUGIN". Returns 0 (-1 would mean cancelled). *newSettings is freed by PlugFree.
 *   int  PlugRunTime(int parent, const char *variables, const char *settings,
 *                    void (*progress)(int percent, const char *text), char **newVariables)
 *        The settings are comma-separated; their last field names a script variable. The
 *        variables come as lines, name and value in turn. It reports progress in four steps and
 *        sets the named variable to TRUE when it is set (present with a non-empty value), else to
 *        FALSE, handing back all the variables in the same form. Returns 0, or 1 when the
 *        settings name no variable (the variables are then handed back unchanged).
 *   const char *PlugAbout(int parent)
 *        Returns the description of the library, for the host to show.
 *   void PlugFree(char *p)
 *        Frees a string the library handed out.
 */
#include <stdlib.h>
#include <string.h>

static char *copy(const char *s)
{
    char *r = malloc(strlen(s) + 1);
    strcpy(r, s);
    return r;
}

int PlugDesignTime(int parent, const char *settings, char **newSettings)
{
    *newSettings = copy(*settings ? settings : "PLUGIN");
    return 0;
}

int PlugRunTime(int parent, const char *variables, const char *settings,
                void (*progress)(int percent, const char *text), char **newVariables)
{
    const char *name = strrchr(settings, ',');
    name = name ? name + 1 : settings;
    size_t len = strlen(name), vlen = strlen(variables);
    progress(0, "Reading the settings");
    if (len == 0) {
        *newVariables = copy(variables);
        progress(100, "The settings name no variable");
        return 1;
    }
    /* Room for the lines given, a value of TRUE or FALSE and the name if it is added. */
    char *out = malloc(vlen + len + 16), *o = out;
    const char *line = variables;
    int found = 0, isName = 1, setValue = 0;
    progress(25, "Looking for the variable");
    while (*line) {
        const char *end = strchr(line, '\n');
        size_t n = end ? (size_t)(end - line) : strlen(line);
        size_t m = n > 0 && line[n - 1] == '\r' ? n - 1 : n;
        if (setValue) {
            strcpy(o, m > 0 ? "TRUE" : "FALSE");
            o += strlen(o);
            setValue = 0;
        } else {
            if (isName && !found && m == len && strncmp(line, name, len) == 0)
                found = setValue = 1;
            memcpy(o, line, m);
            o += m;
        }
        *o++ = '\n';
        isName = !isName;
        line = end ? end + 1 : line + n;
    }
    progress(75, "Setting the variable");
    if (setValue) {
        strcpy(o, "FALSE\n");
        o += 6;
    } else if (!found) {
        memcpy(o, name, len);
        o += len;
        strcpy(o, "\nFALSE\n");
        o += 7;
    }
    *o = 0;
    *newVariables = out;
    progress(100, "Done");
    return 0;
}

const char *PlugAbout(int parent)
{
    return "Replacement plug-in: hands back its settings at design time; at run time sets the "
           "variable named last in its settings to TRUE when it is set, else to FALSE.";
}

void PlugFree(char *p)
{
    free(p);
}
