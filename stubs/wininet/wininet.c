/* Stand-in for Windows' wininet.dll, built as libwininet.so beside lanbeLix.dll where Mono finds it:
 * InternetGetConnectedState answers from this machine's real state, connected when an interface other
 * than loopback is up and running with an address. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *connectionDescription, int reserved)
{
    struct ifaddrs *interfaces, *entry;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&interfaces) != 0)
    {
        return 0;
    }
    for (entry = interfaces; entry != NULL; entry = entry->ifa_next)
    {
        if (entry->ifa_addr != NULL && (entry->ifa_flags & IFF_UP) && (entry->ifa_flags & IFF_RUNNING)
            && !(entry->ifa_flags & IFF_LOOPBACK))
        {
            connected = 1;
        }
    }
    freeifaddrs(interfaces);
    if (connectionDescription != NULL)
    {
        *connectionDescription = connected ? INTERNET_CONNECTION_LAN : 0;
    }
    return connected;
}
