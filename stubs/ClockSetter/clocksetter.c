/* Stand-in for the clock calls of Windows' kernel32 (GetSystemTime, SetSystemTime) that 053's SyncTime makes: Mono
   has no kernel32, and a test must not move this machine's clock. SetSystemTime records the UTC time it was asked to
   set as one line "yyyy-MM-ddTHH:mm:ssZ" appended to $HOME/clock-set.log and reports success; GetSystemTime gives the
   machine's UTC time. Reached through net.beltero.bsl.iehookcollector.manager.dll.config (a Mono dllmap of
   kernel32.dll to this library), so SyncTime.cs stays as it is. Built off Windows by 053's project. */
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

typedef struct { unsigned short Year, Month, DayOfWeek, Day, Hour, Minute, Second, Millisecond; } SYSTEMTIME;

void GetSystemTime(SYSTEMTIME *st)
{
    time_t now = time(NULL);
    struct tm *t = gmtime(&now);
    st->Year = t->tm_year + 1900; st->Month = t->tm_mon + 1; st->DayOfWeek = t->tm_wday; st->Day = t->tm_mday;
    st->Hour = t->tm_hour; st->Minute = t->tm_min; st->Second = t->tm_sec; st->Millisecond = 0;
}

int SetSystemTime(const SYSTEMTIME *st)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/clock-set.log", getenv("HOME") ? getenv("HOME") : ".");
    FILE *f = fopen(path, "a");
    if (!f) return 0;
    fprintf(f, "%04u-%02u-%02uT%02u:%02u:%02uZ\n", st->Year, st->Month, st->Day, st->Hour, st->Minute, st->Second);
    fclose(f);
    return 1;
}
