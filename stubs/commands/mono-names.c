/* Preloaded by the `mono` stand-in (stubs/commands/mono) into the programs it starts, for Windows' process names:
   - execve: Mono runs a .exe that a program starts with its own executable, which the stand-in named after the
     starting program. An exec of a mono executable (mono, mono-sgen, or a named copy in $MONO_NAMES_DIR) whose first
     .exe argument names another program goes to $MONO_NAMES_LAUNCHER instead, which runs it under a mono named after
     that .exe. Everything else is exec'd unchanged.
   - readlink: Mono names a process it started itself by the program it exec'd (the starter's mono), and when that is
     not what runs, by the whole path of /proc/<pid>/exe. For another process running a named copy, that link reads as
     the copy's name only, so the name is the same whoever started it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <stdlib.h>
#include <unistd.h>

static const char *base(const char *path)
{
    const char *s = strrchr(path, '/');
    return s ? s + 1 : path;
}

int execve(const char *path, char *const argv[], char *const envp[])
{
    int (*real)(const char *, char *const[], char *const[]) = dlsym(RTLD_NEXT, "execve");
    const char *launcher = getenv("MONO_NAMES_LAUNCHER"), *dir = getenv("MONO_NAMES_DIR");
    const char *b = base(path);
    int isMono = !strcmp(b, "mono") || !strcmp(b, "mono-sgen") || (dir && !strncmp(path, dir, strlen(dir)));
    for (int i = 1; launcher && isMono && argv[i]; i++)
    {
        size_t n = strlen(argv[i]);
        if (n < 4 || strcasecmp(argv[i] + n - 4, ".exe")) continue;
        const char *exe = argv[i];
        for (const char *c = exe; *c; c++) if (*c == '/' || *c == '\\') exe = c + 1;
        /* Under the copy named after this .exe already: nothing to hand on. */
        if (strlen(b) != strlen(exe) - 4 || strncmp(b, exe, strlen(b)))
            return real(launcher, argv, envp);
        break;
    }
    return real(path, argv, envp);
}

ssize_t readlink(const char *path, char *buf, size_t size)
{
    ssize_t (*real)(const char *, char *, size_t) = dlsym(RTLD_NEXT, "readlink");
    ssize_t n = real(path, buf, size);
    const char *dir = getenv("MONO_NAMES_DIR");
    int pid, end = 0;
    size_t d = dir ? strlen(dir) : 0;
    if (n > (ssize_t)d + 1 && d && sscanf(path, "/proc/%d/exe%n", &pid, &end) == 1 && path[end] == 0 && pid != getpid()
        && !strncmp(buf, dir, d) && buf[d] == '/')
    {
        memmove(buf, buf + d + 1, n - d - 1);
        memset(buf + n - d - 1, 0, d + 1);
        n -= d + 1;
    }
    return n;
}
