/* Stand-in for the two INI calls of Windows' kernel32 that garretor declares
 * (GetPrivateProfileString, WritePrivateProfileString), for running under Mono.
 * Real INI files: [section] lines and key=value lines; names match without case. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **lines; size_t count; } ini_lines;

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

static void read_lines(const char *path, ini_lines *out)
{
    FILE *f = fopen(path, "rb");
    char buf[4096];
    out->lines = NULL;
    out->count = 0;
    if (!f) return;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = '\0';
        out->lines = realloc(out->lines, (out->count + 1) * sizeof(char *));
        out->lines[out->count++] = strdup(buf);
    }
    fclose(f);
}

static void free_lines(ini_lines *l)
{
    for (size_t i = 0; i < l->count; i++) free(l->lines[i]);
    free(l->lines);
}

/* Is this line the header of the section? -1 when it is no header at all. */
static int is_section(const char *line, const char *section)
{
    char *copy = strdup(line), *t = trim(copy);
    int result = -1;
    size_t n = strlen(t);
    if (n >= 2 && t[0] == '[' && t[n - 1] == ']') {
        t[n - 1] = '\0';
        result = strcasecmp(trim(t + 1), section) == 0;
    }
    free(copy);
    return result;
}

/* The value's start in the line when the line sets the key, else NULL. */
static const char *key_value(const char *line, const char *key)
{
    const char *eq = strchr(line, '=');
    char name[1024];
    size_t n;
    if (!eq || (n = (size_t)(eq - line)) >= sizeof name) return NULL;
    memcpy(name, line, n);
    name[n] = '\0';
    return strcasecmp(trim(name), key) == 0 ? eq + 1 : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *path)
{
    ini_lines l;
    const char *found = NULL;
    char *value = NULL;
    int in_section = 0, len;
    if (!buffer || size <= 0) return 0;
    read_lines(path, &l);
    for (size_t i = 0; i < l.count && !found; i++) {
        int header = is_section(l.lines[i], section ? section : "");
        if (header >= 0) in_section = header;
        else if (in_section && key) found = key_value(l.lines[i], key);
    }
    if (found) {
        value = strdup(found);
        found = trim(value);
    } else {
        found = def ? def : "";
    }
    len = (int)strlen(found);
    if (len > size - 1) len = size - 1;
    memcpy(buffer, found, (size_t)len);
    buffer[len] = '\0';
    free(value);
    free_lines(&l);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    ini_lines l;
    FILE *f;
    size_t i, insert_at = 0, replace_at = 0;
    int in_section = 0, section_found = 0, key_found = 0;
    if (!section || !key || !value) return 0;
    read_lines(path, &l);
    for (i = 0; i < l.count; i++) {
        int header = is_section(l.lines[i], section);
        if (header >= 0) {
            in_section = header;
            if (header) { section_found = 1; insert_at = i + 1; }
        } else if (in_section) {
            if (key_value(l.lines[i], key)) { key_found = 1; replace_at = i; break; }
            if (*l.lines[i]) insert_at = i + 1;
        }
    }
    f = fopen(path, "wb");
    if (!f) { free_lines(&l); return 0; }
    for (i = 0; i < l.count; i++) {
        if (key_found && i == replace_at) { fprintf(f, "%s=%s\n", key, value); continue; }
        if (section_found && !key_found && i == insert_at) fprintf(f, "%s=%s\n", key, value);
        fprintf(f, "%s\n", l.lines[i]);
    }
    if (section_found && !key_found && insert_at == l.count) fprintf(f, "%s=%s\n", key, value);
    if (!section_found) fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    fclose(f);
    free_lines(&l);
    return 1;
}
