/* Stand-in for the Windows library kernel32, built on non-Windows only (src/TELSAFEN.csproj).
 * It holds the two calls that Program makes: CreateMutex and ReleaseMutex. A named mutex is a
 * lock file per name in the temporary folder, held with flock for the life of the process.
 * When another process already holds the name, the handle still comes back and the last error
 * (errno, which Mono reads for SetLastError) is 183, ERROR_ALREADY_EXISTS. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/file.h>
#include <unistd.h>

#define ERROR_ALREADY_EXISTS 183

void *CreateMutex(void *attributes, int initialOwner, const char *name)
{
    char path[4096];
    const char *dir = getenv("TMPDIR");
    snprintf(path, sizeof path, "%s/%s.mutex", dir && *dir ? dir : "/tmp", name);
    int fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0600);
    if (fd < 0)
        return NULL;
    int held = flock(fd, LOCK_EX | LOCK_NB) != 0;
    errno = held ? ERROR_ALREADY_EXISTS : 0;
    return (void *)(intptr_t)(fd + 1);
}

int ReleaseMutex(void *mutex)
{
    /* Releases the ownership this process holds; the handle stays open, as on Windows. */
    return flock((int)(intptr_t)mutex - 1, LOCK_UN) == 0;
}
