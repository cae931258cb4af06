/* 替身：Windows 的 kernel32，只含 GetPrivateProfileString（Mono 下没有）。
   真实读取 INI 文件：[节]与键名不区分大小写，找不到时给出默认值。 */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

static int copy_out(const char *value, char *retVal, int size)
{
    int n = (int)strlen(value);
    if (size <= 0) return 0;
    if (n > size - 1) n = size - 1;
    memcpy(retVal, value, n);
    retVal[n] = '\0';
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size, const char *filePath)
{
    char line[4096];
    int inSection = 0;
    FILE *f = fopen(filePath, "r");
    if (f != NULL)
    {
        while (fgets(line, sizeof(line), f) != NULL)
        {
            char *s = trim(line), *eq;
            if (*s == '[')
            {
                char *close = strchr(s, ']');
                if (close != NULL) *close = '\0';
                inSection = strcasecmp(trim(s + 1), section) == 0;
            }
            else if (inSection && *s != ';' && (eq = strchr(s, '=')) != NULL)
            {
                *eq = '\0';
                if (strcasecmp(trim(s), key) == 0)
                {
                    fclose(f);
                    return copy_out(trim(eq + 1), retVal, size);
                }
            }
        }
        fclose(f);
    }
    return copy_out(def != NULL ? def : "", retVal, size);
}
