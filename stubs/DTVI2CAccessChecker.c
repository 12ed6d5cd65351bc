/*
 * Stand-in for DTVI2CAccessChecker.dll, the capture board's driver checker (see the README).
 * These machines have no board, so the boards that are present are told through the
 * environment: DTVI2C_BOARDS="HWID=status;HWID=status;...". A listed hardware ID answers
 * its status; any other answers 1 (MISSING_HWID), as for a device that is not there.
 * Found by Mono as libDTVI2CAccessChecker.so through LD_LIBRARY_PATH.
 */
#include <stdlib.h>
#include <string.h>

#define MISSING_HWID 1

int CheckDriverInstallStat(const char *hwid)
{
    const char *entry = getenv("DTVI2C_BOARDS");
    size_t length;

    if (hwid == NULL || entry == NULL)
        return MISSING_HWID;
    length = strlen(hwid);
    while (*entry) {
        if (strncmp(entry, hwid, length) == 0 && entry[length] == '=')
            return atoi(entry + length + 1);
        entry = strchr(entry, ';');
        if (entry == NULL)
            break;
        entry++;
    }
    return MISSING_HWID;
}
