/*
 * Stand-in for KERNEL32's GetPrivateProfileString and WritePrivateProfileString, which Mono
 * cannot reach on Linux. Loaded with LD_PRELOAD; Mono's kernel32 mapping then finds these.
 * Only what clsIniFile calls: one section and one key at a time, "[section]" and "key=value"
 * lines, names compared without case, and '\' in the file name taken as a separator.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* The file name with '\' turned into '/'; the caller frees it. */
static char *unix_path(const char *name)
{
    char *p = strdup(name);
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* Cuts white space off both ends of s in place and returns its start. */
static char *trim(char *s)
{
    char *e = s + strlen(s);
    while (isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    *e = '\0';
    return s;
}

/* Reads the whole file; NULL when it cannot be read. */
static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    rewind(f);
    char *buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = '\0';
    fclose(f);
    return buf;
}

/* The section name when line is "[name]", else NULL; line is changed. */
static char *section_of(char *line)
{
    char *s = trim(line);
    char *e = strchr(s, ']');
    if (*s != '[' || !e) return NULL;
    *e = '\0';
    return trim(s + 1);
}

/* True when line is "key=..." for the given key; *value gets the text after '='. */
static int key_is(const char *line, const char *key, char **value)
{
    char tmp[1024];
    snprintf(tmp, sizeof tmp, "%s", line);
    char *eq = strchr(tmp, '=');
    if (!eq) return 0;
    *eq = '\0';
    if (strcasecmp(trim(tmp), key) != 0) return 0;
    if (value) *value = (char *)line + (eq - tmp) + 1;
    return 1;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char *path = unix_path(file);
    char *text = read_all(path);
    const char *found = def ? def : "";
    char *value = NULL;
    int in_section = 0;

    for (char *p = text, *line; p && *p && !value;) {
        char copy[1024], *name;
        line = strsep(&p, "\n");
        snprintf(copy, sizeof copy, "%s", line);
        if ((name = section_of(copy)) != NULL)
            in_section = strcasecmp(name, app) == 0;
        else if (in_section && key_is(line, key, &value))
            found = trim(value);
    }

    unsigned int n = 0;
    if (size > 0) {
        n = (unsigned int)strlen(found);
        if (n > size - 1) n = size - 1;
        memcpy(ret, found, n);
        ret[n] = '\0';
    }
    free(text);
    free(path);
    return n;
}

unsigned int WritePrivateProfileString(const char *app, const char *key, const char *value,
                                       const char *file)
{
    char *path = unix_path(file);
    char *text = read_all(path);
    size_t cap = (text ? strlen(text) : 0) + strlen(app) + strlen(key) + strlen(value) + 16;
    char *out = calloc(cap, 1);
    int in_section = 0, done = 0;

    for (char *p = text, *line; p && *p;) {
        char copy[1024], *name;
        line = strsep(&p, "\n");
        snprintf(copy, sizeof copy, "%s", line);
        if ((name = section_of(copy)) != NULL) {
            /* Leaving the section without the key: the key goes at its end. */
            if (in_section && !done) {
                sprintf(out + strlen(out), "%s=%s\n", key, value);
                done = 1;
            }
            in_section = strcasecmp(name, app) == 0;
        } else if (in_section && !done && key_is(line, key, NULL)) {
            sprintf(out + strlen(out), "%s=%s\n", key, value);
            done = 1;
            continue;
        }
        sprintf(out + strlen(out), "%s\n", line);
    }
    /* A key missing at the end of the file: the section too, unless it is the last one. */
    if (!done && !in_section)
        sprintf(out + strlen(out), "[%s]\n", app);
    if (!done)
        sprintf(out + strlen(out), "%s=%s\n", key, value);

    FILE *f = fopen(path, "wb");
    int ok = f && fputs(out, f) >= 0;
    if (f) fclose(f);
    free(out);
    free(text);
    free(path);
    return ok;
}
