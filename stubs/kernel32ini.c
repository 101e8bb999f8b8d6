/* Stand-in for kernel32's INI calls (GetPrivateProfileString, WritePrivateProfileString) as
   Main.Win32 declares them. Mono maps Kernel32.dll here through the dllmap in App.config and
   passes the strings as UTF-8. Sections and keys match without regard to case, as on Windows. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

struct spot
{
    int section_found;
    long section_end;              /* where a new key of the section goes */
    long key_start, key_end;       /* the key's whole line, key_start < 0 when absent */
    long value_start, value_end;
};

static char *read_all(const char *file)
{
    FILE *f = fopen(file, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *s = malloc(n + 1);
    size_t got = fread(s, 1, n, f);
    s[got] = 0;
    fclose(f);
    return s;
}

static int blank(char c)
{
    return c == ' ' || c == '\t' || c == '\r';
}

/* True when s[a..b), less its blanks, is name. */
static int same_name(const char *s, long a, long b, const char *name)
{
    while (a < b && blank(s[a]))
        a++;
    while (b > a && blank(s[b - 1]))
        b--;
    return (long)strlen(name) == b - a && strncasecmp(s + a, name, b - a) == 0;
}

static void scan(const char *s, long len, const char *section, const char *key, struct spot *p)
{
    int inside = 0;
    p->section_found = 0;
    p->section_end = len;
    p->key_start = -1;
    for (long start = 0; start < len;)
    {
        const char *nl = memchr(s + start, '\n', len - start);
        long end = nl ? nl - s : len, next = nl ? end + 1 : len;
        long a = start, b = end;
        while (a < b && blank(s[a]))
            a++;
        while (b > a && blank(s[b - 1]))
            b--;
        if (a < b && s[a] == '[')
        {
            if (inside)
            {
                p->section_end = start;
                return;
            }
            const char *close = memchr(s + a, ']', b - a);
            if (close && same_name(s, a + 1, close - s, section))
                inside = p->section_found = 1;
        }
        else if (inside && p->key_start < 0)
        {
            const char *eq = memchr(s + a, '=', b - a);
            if (eq && same_name(s, a, eq - s, key))
            {
                long v = eq - s + 1;
                while (v < b && blank(s[v]))
                    v++;
                p->key_start = start;
                p->key_end = next;
                p->value_start = v;
                p->value_end = b;
            }
        }
        start = next;
    }
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *file)
{
    char *s = read_all(file);
    const char *value = def ? def : "";
    long n = strlen(value);
    struct spot p;
    if (s)
    {
        scan(s, strlen(s), section, key, &p);
        if (p.key_start >= 0)
        {
            value = s + p.value_start;
            n = p.value_end - p.value_start;
        }
    }
    if (size <= 0)
        n = 0;
    else
    {
        if (n > size - 1)
            n = size - 1;
        memcpy(buffer, value, n);
        buffer[n] = 0;
    }
    free(s);
    return (int)n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *s = read_all(file);
    long len = s ? strlen(s) : 0;
    struct spot p;
    scan(s ? s : "", len, section, key, &p);
    FILE *f = fopen(file, "wb");
    if (!f)
    {
        free(s);
        return 0;
    }
    if (p.key_start >= 0)
    {
        fwrite(s, 1, p.key_start, f);
        fprintf(f, "%s=%s\n", key, value);
        fwrite(s + p.key_end, 1, len - p.key_end, f);
    }
    else
    {
        long at = p.section_found ? p.section_end : len;
        fwrite(s ? s : "", 1, at, f);
        if (at > 0 && s[at - 1] != '\n')
            fputc('\n', f);
        if (!p.section_found)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
        fwrite(s ? s + at : "", 1, len - at, f);
    }
    fclose(f);
    free(s);
    return 1;
}
