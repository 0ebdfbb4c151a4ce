/*
 * Stand-in for Cryptic.dll, the native licence-key function EncryptKey that LicenseFile.cs calls
 * by P/Invoke. It always refuses: it yields no key (the 256-byte key buffer is left empty), so
 * every licence file fails the key check. Built with gcc into an ELF file named Cryptic.dll
 * beside the program, which Mono loads.
 */
#include <stdint.h>
#include <string.h>

void EncryptKey(uint8_t *encryptKey, const char *option, const char *serialNumber)
{
    (void)option;
    (void)serialNumber;
    memset(encryptKey, 0, 256);
}
