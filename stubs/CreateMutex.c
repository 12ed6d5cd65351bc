/*
 * Stand-in for kernel32.dll's CreateMutex, which Mono does not have (see the README).
 * Loaded with LD_PRELOAD; Mono finds kernel32.dll imports among the process's own symbols.
 * A named mutex is an exclusive lock on a file named after it in the temp folder, held
 * while the process lives; a second holder of the name gets a handle and
 * ERROR_ALREADY_EXISTS (183) through errno, which Mono reads as the last error.
 */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/file.h>

#define ERROR_ALREADY_EXISTS 183

void *CreateMutex(void *attributes, int initialOwner, const char *name)
{
    const char *dir = getenv("TMPDIR");
    char path[4096];
    char *p;
    int fd;

    (void)attributes;
    (void)initialOwner;
    p = path + snprintf(path, sizeof path, "%s/", dir ? dir : "/tmp");
    snprintf(p, sizeof path - (p - path), "%s.mutex", name ? name : "");
    /* The name's own separators (Global\...) stay inside one file name. */
    for (; *p; p++)
        if (*p == '/' || *p == '\\')
            *p = '_';
    fd = open(path, O_CREAT | O_RDWR | O_CLOEXEC, 0600);
    if (fd < 0)
        return NULL;
    errno = flock(fd, LOCK_EX | LOCK_NB) == 0 ? 0 : ERROR_ALREADY_EXISTS;
    return (void *)(intptr_t)(fd + 1);
}
