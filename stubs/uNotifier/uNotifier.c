/* Stand-in for the native BlackBerry 10 notification library "uNotifier" (libuNotifier.so) that
   002_BBNotificationHelper DllImports: keeps scheduled notifications and their due times in memory. */
#include <limits.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_NOTIFICATIONS 16

typedef struct
{
    char appId[128];
    time_t due;
    int used;
} Notification;

static Notification notifications[MAX_NOTIFICATIONS];

static Notification *find(const char *appId)
{
    for (int i = 0; i < MAX_NOTIFICATIONS; i++)
    {
        if (notifications[i].used && strncmp(notifications[i].appId, appId, sizeof(notifications[i].appId) - 1) == 0)
        {
            return &notifications[i];
        }
    }
    return NULL;
}

/* Schedules (or reschedules) the app's notification secDelay seconds from now. */
void u_start_notification(const char *appId, const char *title, const char *message, int secDelay)
{
    (void)title;
    (void)message;
    if (appId == NULL)
    {
        appId = "";
    }
    Notification *n = find(appId);
    for (int i = 0; n == NULL && i < MAX_NOTIFICATIONS; i++)
    {
        if (!notifications[i].used)
        {
            n = &notifications[i];
        }
    }
    if (n == NULL)
    {
        n = &notifications[0];
        for (int i = 1; i < MAX_NOTIFICATIONS; i++)
        {
            if (notifications[i].due < n->due)
            {
                n = &notifications[i];
            }
        }
    }
    strncpy(n->appId, appId, sizeof(n->appId) - 1);
    n->appId[sizeof(n->appId) - 1] = '\0';
    n->due = time(NULL) + (secDelay > 0 ? secDelay : 0);
    n->used = 1;
}

void u_cancel_notification(const char *appId)
{
    Notification *n = find(appId == NULL ? "" : appId);
    if (n != NULL)
    {
        n->used = 0;
    }
}

/* .NET frees a returned string with free(): hand back a heap copy. */
char *u_check_so(void)
{
    return strdup("uNotifier");
}

/* Seconds since the most recent notification came due; INT_MAX when none has arrived (none, pending or cancelled). */
int u_get_message_time(void)
{
    time_t now = time(NULL);
    long best = INT_MAX;
    for (int i = 0; i < MAX_NOTIFICATIONS; i++)
    {
        if (notifications[i].used && notifications[i].due <= now && now - notifications[i].due < best)
        {
            best = (long)(now - notifications[i].due);
        }
    }
    return (int)best;
}
