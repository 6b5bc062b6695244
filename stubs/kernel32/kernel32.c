/*
 * Stand-in for the Win32 kernel32 functions the program imports and Mono lacks:
 * GetPrivateProfileStringW, WritePrivateProfileStringW (the UTF-16 forms; for the plain
 * names imported with CharSet.Unicode Mono probes the W name itself) and Sleep. Built by the build into
 * libkernel32.so beside the assemblies (stubs/kernel32/kernel32.targets).
 *
 * The profile functions read and write INI files as Windows does: sections and keys are
 * matched without regard to case or surrounding blanks, the default comes back when the
 * file, section or key is missing, a value is written into its section (a new section or
 * file is made when missing), a NULL value deletes the key and a NULL key the section, a
 * NULL key (or section) reads the names of the keys (or sections), and the count of
 * characters copied is returned. Backslashes in the path are read as '/'. Files are kept
 * in UTF-8.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

typedef uint16_t WCHAR;

static char *trimmed(const char *from, const char *to);

/* UTF-16 -> UTF-8, malloc'd; NULL stays NULL. */
static char *to_utf8(const WCHAR *w)
{
    size_t n = 0, i = 0;
    char *s, *p;
    if (!w) return NULL;
    while (w[n]) n++;
    s = p = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        }
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

/* UTF-8 (len bytes) -> UTF-16 into out (room for max units); returns units written. */
static size_t from_utf8(const char *s, size_t len, WCHAR *out, size_t max)
{
    size_t i = 0, n = 0;
    while (i < len && n < max) {
        unsigned char b = (unsigned char)s[i];
        uint32_t c;
        int extra = b >= 0xF0 ? 3 : b >= 0xE0 ? 2 : b >= 0xC0 ? 1 : 0;
        c = extra == 3 ? b & 0x07 : extra == 2 ? b & 0x0F : extra == 1 ? b & 0x1F : b;
        for (i++; extra > 0 && i < len; extra--, i++) c = (c << 6) | ((unsigned char)s[i] & 0x3F);
        if (c >= 0x10000) {
            if (n + 2 > max) break;
            c -= 0x10000;
            out[n++] = 0xD800 + (c >> 10);
            out[n++] = 0xDC00 + (c & 0x3FF);
        } else out[n++] = (WCHAR)c;
    }
    return n;
}

/* A section or key name as given, without leading and trailing blanks (as Windows matches them). */
static char *name_of(const WCHAR *w)
{
    char *s = to_utf8(w), *t;
    if (!s) return NULL;
    t = trimmed(s, s + strlen(s));
    free(s);
    return t;
}

static char *unix_path(const WCHAR *w)
{
    char *p = to_utf8(w), *q;
    for (q = p; q && *q; q++) if (*q == '\\') *q = '/';
    return p;
}

/* The file as lines: text[i] without line ends. */
typedef struct { char **line; size_t count; } Lines;

static void lines_free(Lines *l)
{
    size_t i;
    for (i = 0; i < l->count; i++) free(l->line[i]);
    free(l->line);
    l->line = NULL; l->count = 0;
}

static void lines_insert(Lines *l, size_t at, char *text)
{
    l->line = realloc(l->line, (l->count + 1) * sizeof(char *));
    memmove(l->line + at + 1, l->line + at, (l->count - at) * sizeof(char *));
    l->line[at] = text;
    l->count++;
}

static void lines_remove(Lines *l, size_t at)
{
    free(l->line[at]);
    memmove(l->line + at, l->line + at + 1, (l->count - at - 1) * sizeof(char *));
    l->count--;
}

static int lines_read(const char *path, Lines *l)
{
    FILE *f = fopen(path, "rb");
    char *buf, *p, *start;
    long size;
    l->line = NULL; l->count = 0;
    if (!f) return 0;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(size + 1);
    size = (long)fread(buf, 1, size, f);
    fclose(f);
    buf[size] = 0;
    start = buf;
    if (size >= 3 && memcmp(buf, "\xEF\xBB\xBF", 3) == 0) start += 3;
    for (p = start; p <= buf + size; p++) {
        if (p == buf + size || *p == '\n') {
            size_t n = p - start;
            char *t;
            if (p == buf + size && n == 0) break;
            if (n > 0 && start[n - 1] == '\r') n--;
            t = malloc(n + 1);
            memcpy(t, start, n);
            t[n] = 0;
            lines_insert(l, l->count, t);
            start = p + 1;
        }
    }
    free(buf);
    return 1;
}

static int lines_write(const char *path, const Lines *l)
{
    FILE *f = fopen(path, "wb");
    size_t i;
    if (!f) return 0;
    for (i = 0; i < l->count; i++) fprintf(f, "%s\r\n", l->line[i]);
    return fclose(f) == 0;
}

/* Text between [from, to) with blanks trimmed, malloc'd. */
static char *trimmed(const char *from, const char *to)
{
    char *t;
    while (from < to && (*from == ' ' || *from == '\t')) from++;
    while (to > from && (to[-1] == ' ' || to[-1] == '\t')) to--;
    t = malloc(to - from + 1);
    memcpy(t, from, to - from);
    t[to - from] = 0;
    return t;
}

/* Section name of a "[name]" line (malloc'd), or NULL. */
static char *section_of(const char *line)
{
    const char *p = line, *e;
    while (*p == ' ' || *p == '\t') p++;
    if (*p != '[') return NULL;
    e = strchr(p, ']');
    if (!e) return NULL;
    return trimmed(p + 1, e);
}

/* Key name of a "key=value" line (malloc'd), or NULL. */
static char *key_of(const char *line)
{
    const char *eq = strchr(line, '=');
    if (!eq || section_of(line) || line[0] == ';') return NULL;
    return trimmed(line, eq);
}

/* Index of the line of [section], or -1. */
static long find_section(const Lines *l, const char *section)
{
    size_t i;
    for (i = 0; i < l->count; i++) {
        char *s = section_of(l->line[i]);
        int hit = s && strcasecmp(s, section) == 0;
        free(s);
        if (hit) return (long)i;
    }
    return -1;
}

/* End of the section starting at line sec: the index of the next section line, or count. */
static size_t section_end(const Lines *l, long sec)
{
    size_t i;
    for (i = sec + 1; i < l->count; i++) {
        char *s = section_of(l->line[i]);
        free(s);
        if (s) break;
    }
    return i;
}

static long find_key(const Lines *l, long sec, const char *key)
{
    size_t i, end = section_end(l, sec);
    for (i = sec + 1; i < end; i++) {
        char *k = key_of(l->line[i]);
        int hit = k && strcasecmp(k, key) == 0;
        free(k);
        if (hit) return (long)i;
    }
    return -1;
}

/* Copies text into the caller's buffer: one string, or a list of names each ending in 0 and a last 0. */
static uint32_t copy_out(const char *text, size_t len, WCHAR *buf, uint32_t size, int list)
{
    WCHAR *tmp;
    size_t n;
    if (!buf || size == 0) return 0;
    tmp = malloc((len + 1) * sizeof(WCHAR));
    n = from_utf8(text, len, tmp, len + 1);
    if (!list) {
        if (n > size - 1) n = size - 1;
        memcpy(buf, tmp, n * sizeof(WCHAR));
        buf[n] = 0;
        free(tmp);
        return (uint32_t)n;
    }
    if (n + 1 <= size) {
        memcpy(buf, tmp, n * sizeof(WCHAR));
        buf[n] = 0;
        if (n == 0 && size > 1) buf[1] = 0;
        free(tmp);
        return (uint32_t)n;
    }
    /* Too small: as much as fits, doubly ended, and size - 2 returned. */
    if (size < 2) { buf[0] = 0; free(tmp); return 0; }
    memcpy(buf, tmp, (size - 2) * sizeof(WCHAR));
    buf[size - 2] = 0;
    buf[size - 1] = 0;
    free(tmp);
    return size - 2;
}

/* Appends name and a 0 to a growing list. */
static void list_add(char **list, size_t *len, const char *name)
{
    size_t n = strlen(name);
    *list = realloc(*list, *len + n + 1);
    memcpy(*list + *len, name, n + 1);
    *len += n + 1;
}

uint32_t GetPrivateProfileStringW(const WCHAR *app, const WCHAR *key, const WCHAR *def,
                                  WCHAR *ret, uint32_t size, const WCHAR *file)
{
    char *path = unix_path(file), *sec = name_of(app), *k = name_of(key), *d = to_utf8(def);
    char *list = NULL, *value = NULL;
    size_t len = 0, i;
    uint32_t n;
    Lines l;
    long s, at;
    lines_read(path ? path : "", &l);
    if (!sec) {
        for (i = 0; i < l.count; i++) {
            char *name = section_of(l.line[i]);
            if (name) list_add(&list, &len, name);
            free(name);
        }
        n = copy_out(list ? list : "", len, ret, size, 1);
    } else if ((s = find_section(&l, sec)) >= 0 && !k) {
        size_t end = section_end(&l, s);
        for (i = s + 1; i < end; i++) {
            char *name = key_of(l.line[i]);
            if (name) list_add(&list, &len, name);
            free(name);
        }
        n = copy_out(list ? list : "", len, ret, size, 1);
    } else if (s >= 0 && (at = find_key(&l, s, k)) >= 0) {
        const char *line = l.line[at];
        const char *v = strchr(line, '=') + 1;
        size_t vl;
        value = trimmed(v, v + strlen(v));
        vl = strlen(value);
        /* A value in matching quotes comes back without them. */
        if (vl >= 2 && (value[0] == '"' || value[0] == '\'') && value[vl - 1] == value[0]) {
            memmove(value, value + 1, vl - 2);
            value[vl - 2] = 0;
        }
        n = copy_out(value, strlen(value), ret, size, 0);
    } else {
        /* The default, without its trailing blanks. */
        char *dd = d ? trimmed(d, d + strlen(d)) : NULL;
        if (!k && !dd) n = copy_out("", 0, ret, size, 1);
        else n = copy_out(dd ? dd : "", dd ? strlen(dd) : 0, ret, size, 0);
        free(dd);
    }
    lines_free(&l);
    free(path); free(sec); free(k); free(d); free(list); free(value);
    return n;
}

int32_t WritePrivateProfileStringW(const WCHAR *app, const WCHAR *key, const WCHAR *value, const WCHAR *file)
{
    char *path = unix_path(file), *sec = name_of(app), *k = name_of(key), *v = to_utf8(value);
    int ok = 0;
    Lines l;
    long s, at;
    if (!path || !sec) goto done;
    lines_read(path, &l);
    s = find_section(&l, sec);
    if (!k) {
        /* NULL key: the whole section goes. */
        if (s >= 0) {
            size_t end = section_end(&l, s);
            while (end-- > (size_t)s) lines_remove(&l, s);
        }
    } else if (!v) {
        /* NULL value: the key goes. */
        if (s >= 0 && (at = find_key(&l, s, k)) >= 0) lines_remove(&l, at);
    } else {
        char *line = malloc(strlen(k) + strlen(v) + 2);
        sprintf(line, "%s=%s", k, v);
        if (s < 0) {
            char *head = malloc(strlen(sec) + 3);
            sprintf(head, "[%s]", sec);
            lines_insert(&l, l.count, head);
            lines_insert(&l, l.count, line);
        } else if ((at = find_key(&l, s, k)) >= 0) {
            free(l.line[at]);
            l.line[at] = line;
        } else {
            /* After the last line of the section that is not blank. */
            size_t end = section_end(&l, s);
            while (end > (size_t)s + 1 && l.line[end - 1][strspn(l.line[end - 1], " \t")] == 0) end--;
            lines_insert(&l, end, line);
        }
    }
    ok = lines_write(path, &l);
    lines_free(&l);
done:
    free(path); free(sec); free(k); free(v);
    return ok;
}

void Sleep(uint32_t ms)
{
    struct timespec t;
    t.tv_sec = ms / 1000;
    t.tv_nsec = (long)(ms % 1000) * 1000000L;
    nanosleep(&t, NULL);
}
