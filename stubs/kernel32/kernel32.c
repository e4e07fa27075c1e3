/*
 * Stand-in for kernel32's profile-string calls (part of the Windows host that Mono lacks), built
 * as libkernel32.so. It reads and writes INI files as Windows does: sections and keys match
 * without regard to case, values are trimmed, a missing key gives the default, a value is cut to
 * the buffer's size; writing creates the file, the section or the key, a null value deletes the
 * key and a null key the section; WritePrivateProfileSection replaces a section's keys with the
 * given "key=value" strings (an empty string leaves it with none). Backslashes in a path are taken
 * as separators.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    char **lines;
    int count;
    int crlf;
} Text;

static char *fix_path(const char *path)
{
    char *fixed = strdup(path);
    for (char *p = fixed; *p; p++)
        if (*p == '\\')
            *p = '/';
    return fixed;
}

static void insert(Text *text, int at, const char *line)
{
    text->lines = realloc(text->lines, (text->count + 1) * sizeof *text->lines);
    memmove(text->lines + at + 1, text->lines + at, (text->count - at) * sizeof *text->lines);
    text->lines[at] = strdup(line);
    text->count++;
}

static void remove_lines(Text *text, int from, int to)
{
    for (int i = from; i < to; i++)
        free(text->lines[i]);
    memmove(text->lines + from, text->lines + to, (text->count - to) * sizeof *text->lines);
    text->count -= to - from;
}

static void load(Text *text, const char *path)
{
    memset(text, 0, sizeof *text);
    char *fixed = fix_path(path);
    FILE *file = fopen(fixed, "r");
    free(fixed);
    if (!file)
        return;
    char *line = NULL;
    size_t size = 0;
    ssize_t length;
    while ((length = getline(&line, &size, file)) >= 0) {
        if (length > 0 && line[length - 1] == '\n')
            line[--length] = '\0';
        if (length > 0 && line[length - 1] == '\r') {
            line[--length] = '\0';
            text->crlf = 1;
        }
        insert(text, text->count, line);
    }
    free(line);
    fclose(file);
}

static long save(Text *text, const char *path)
{
    char *fixed = fix_path(path);
    FILE *file = fopen(fixed, "w");
    free(fixed);
    for (int i = 0; i < text->count; i++) {
        if (file)
            fprintf(file, "%s%s", text->lines[i], text->crlf ? "\r\n" : "\n");
        free(text->lines[i]);
    }
    free(text->lines);
    return file && fclose(file) == 0;
}

/* Copies s without the blanks around it into out (of size n). */
static void trimmed(const char *s, size_t length, char *out, size_t n)
{
    while (length > 0 && isspace((unsigned char)*s)) {
        s++;
        length--;
    }
    while (length > 0 && isspace((unsigned char)s[length - 1]))
        length--;
    if (length >= n)
        length = n - 1;
    memcpy(out, s, length);
    out[length] = '\0';
}

static int is_header(const char *line)
{
    char t[1024];
    trimmed(line, strlen(line), t, sizeof t);
    return t[0] == '[';
}

static int find_section(Text *text, const char *section)
{
    char t[1024];
    for (int i = 0; i < text->count; i++) {
        trimmed(text->lines[i], strlen(text->lines[i]), t, sizeof t);
        char *close = strchr(t, ']');
        if (t[0] == '[' && close) {
            char name[1024];
            trimmed(t + 1, close - t - 1, name, sizeof name);
            if (!strcasecmp(name, section))
                return i;
        }
    }
    return -1;
}

static int section_end(Text *text, int header)
{
    int i = header + 1;
    while (i < text->count && !is_header(text->lines[i]))
        i++;
    return i;
}

/* The line of key in the section whose header is at header, or -1. */
static int find_key(Text *text, int header, const char *key)
{
    int end = section_end(text, header);
    for (int i = header + 1; i < end; i++) {
        char *equals = strchr(text->lines[i], '=');
        char name[1024];
        if (equals) {
            trimmed(text->lines[i], equals - text->lines[i], name, sizeof name);
            if (!strcasecmp(name, key))
                return i;
        }
    }
    return -1;
}

/* Where a new key goes: after the section's last line that is not blank. */
static int append_point(Text *text, int header)
{
    int end = section_end(text, header);
    while (end > header + 1 && text->lines[end - 1][strspn(text->lines[end - 1], " \t")] == '\0')
        end--;
    return end;
}

static int add_section(Text *text, const char *section)
{
    char *header = malloc(strlen(section) + 3);
    sprintf(header, "[%s]", section);
    insert(text, text->count, header);
    free(header);
    return text->count - 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *path)
{
    char value[4096] = "";
    Text text;
    if (size <= 0)
        return 0;
    load(&text, path);
    int header = section && key ? find_section(&text, section) : -1;
    int line = header >= 0 ? find_key(&text, header, key) : -1;
    if (line >= 0) {
        char *equals = strchr(text.lines[line], '=') + 1;
        trimmed(equals, strlen(equals), value, sizeof value);
    } else if (def) {
        trimmed(def, strlen(def), value, sizeof value);
    }
    for (int i = 0; i < text.count; i++)
        free(text.lines[i]);
    free(text.lines);
    int length = strlen(value);
    if (length > size - 1)
        length = size - 1;
    memcpy(buffer, value, length);
    buffer[length] = '\0';
    return length;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    Text text;
    if (!section)
        return 0;
    load(&text, path);
    int header = find_section(&text, section);
    if (!key) {
        if (header >= 0)
            remove_lines(&text, header, section_end(&text, header));
    } else if (!value) {
        int line = header >= 0 ? find_key(&text, header, key) : -1;
        if (line >= 0)
            remove_lines(&text, line, line + 1);
    } else {
        char *entry = malloc(strlen(key) + strlen(value) + 2);
        sprintf(entry, "%s=%s", key, value);
        if (header < 0)
            header = add_section(&text, section);
        int line = find_key(&text, header, key);
        if (line >= 0) {
            free(text.lines[line]);
            text.lines[line] = entry;
        } else {
            insert(&text, append_point(&text, header), entry);
            free(entry);
        }
    }
    return save(&text, path);
}

long WritePrivateProfileSection(const char *section, const char *pairs, const char *path)
{
    Text text;
    if (!section)
        return 0;
    load(&text, path);
    int header = find_section(&text, section);
    if (header < 0)
        header = add_section(&text, section);
    remove_lines(&text, header + 1, append_point(&text, header));
    int at = header + 1;
    for (const char *pair = pairs; pair && *pair; pair += strlen(pair) + 1)
        insert(&text, at++, pair);
    return save(&text, path);
}
