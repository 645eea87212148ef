/* Stand-in for the Windows library winmm, built on non-Windows only (src/TELSAFEN.csproj).
 * It holds mciSendString, the one call MciLib makes, as a plain video device that plays
 * nothing: it keeps the aliases that are open, answers an open of a missing file with
 * MCIERR_FILE_NOT_FOUND and a command for an alias that isn't open with
 * MCIERR_INVALID_DEVICE_NAME, and writes each command, one a line, to the file that the
 * environment variable MCI_LOG names, or else to standard error. It posts no MM_MCINOTIFY. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275
#define MAX_OPEN 64

static char open_aliases[MAX_OPEN][256];

static int find_alias(const char *alias)
{
    for (int i = 0; i < MAX_OPEN; i++)
        if (open_aliases[i][0] && strcasecmp(open_aliases[i], alias) == 0)
            return i;
    return -1;
}

int64_t mciSendString(const char *command, char *ret, int retLength, void *callback)
{
    const char *logName = getenv("MCI_LOG");
    FILE *log = logName && *logName ? fopen(logName, "a") : stderr;
    if (log) {
        fprintf(log, "%s\n", command);
        if (log != stderr)
            fclose(log);
    }
    if (ret && retLength > 0)
        ret[0] = '\0';

    /* Every command is "verb device ...": for open the device is the file, and the alias follows "alias". */
    char verb[32] = "", device[256] = "", word[256];
    int used = 0;
    if (sscanf(command, "%31s %255s%n", verb, device, &used) < 2)
        return MCIERR_INVALID_DEVICE_NAME;
    if (strcasecmp(verb, "open") == 0) {
        if (access(device, R_OK) != 0)
            return MCIERR_FILE_NOT_FOUND;
        const char *alias = device, *rest = command + used;
        int n;
        while (sscanf(rest, "%255s%n", word, &n) == 1) {
            rest += n;
            if (strcasecmp(word, "alias") == 0 && sscanf(rest, "%255s", word) == 1) {
                alias = word;
                break;
            }
        }
        if (find_alias(alias) < 0)
            for (int i = 0; i < MAX_OPEN; i++)
                if (!open_aliases[i][0]) {
                    strcpy(open_aliases[i], alias);
                    break;
                }
        return 0;
    }
    int slot = find_alias(device);
    if (slot < 0)
        return MCIERR_INVALID_DEVICE_NAME;
    if (strcasecmp(verb, "close") == 0)
        open_aliases[slot][0] = '\0';
    return 0;
}
