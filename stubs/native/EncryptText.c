/* 替身：厂商的 EncryptText.dll（Encrypt/Decrypt），原库不可得。
   Encrypt 把每个字节与 0x5A 异或后写成两位十六进制，Decrypt 是它的逆运算。
   返回 malloc 的内存，由 Mono 用 free() 释放。 */
#include <stdlib.h>
#include <string.h>

char *Encrypt(const char *input)
{
    static const char hex[] = "0123456789ABCDEF";
    size_t n = strlen(input), i;
    char *out = malloc(n * 2 + 1);
    for (i = 0; i < n; i++)
    {
        unsigned char b = (unsigned char)input[i] ^ 0x5A;
        out[i * 2] = hex[b >> 4];
        out[i * 2 + 1] = hex[b & 15];
    }
    out[n * 2] = '\0';
    return out;
}

static int nibble(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    return 0;
}

char *Decrypt(const char *input)
{
    size_t n = strlen(input) / 2, i;
    char *out = malloc(n + 1);
    for (i = 0; i < n; i++)
    {
        out[i] = (char)(((nibble(input[i * 2]) << 4) | nibble(input[i * 2 + 1])) ^ 0x5A);
    }
    out[n] = '\0';
    return out;
}
