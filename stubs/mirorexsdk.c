/* Stand-in for the Mirorex ad SDK's native library (MirorexSdk.dll) and for user32's MoveWindow,
   which Mono machines lack. It shows no ads: it records each unit it places (parent window,
   account and SDK ids, bounds), returns a distinct non-zero handle for it, and lets the tests read
   a unit back with MirorexFindUnit. Built by stubs/Stubs.targets into libmirorexsdk.so. */
#include <stdint.h>

#define MAX_UNITS 1024

typedef struct
{
    void *parent;
    int account, sdk, x, y, width, height;
} Unit;

static Unit units[MAX_UNITS];
static int unitCount, currentAccount, currentSdk;

void MirorexInit(int account, int sdk)
{
    currentAccount = account;
    currentSdk = sdk;
}

static void *place(void *parent, int x, int y, int width, int height)
{
    if (unitCount == MAX_UNITS)
        return 0;
    units[unitCount] = (Unit){ parent, currentAccount, currentSdk, x, y, width, height };
    return (void *)(intptr_t)++unitCount;
}

void *MirorexPlaceBanner(void *parent, int x, int y) { return place(parent, x, y, 300, 280); }
void *MirorexPlaceLabel(void *parent, int x, int y, int width) { return place(parent, x, y, width, 33); }
void *MirorexPlaceSearchBox(void *parent, int x, int y) { return place(parent, x, y, 200, 33); }

/* user32's MoveWindow, on the units placed here only. */
int MoveWindow(void *unit, int x, int y, int width, int height, int repaint)
{
    intptr_t i = (intptr_t)unit;
    if (i < 1 || i > unitCount)
        return 0;
    units[i - 1].x = x;
    units[i - 1].y = y;
    units[i - 1].width = width;
    units[i - 1].height = height;
    return 1;
}

/* The newest unit placed in parent: out gets account, sdk, x, y, width, height. 0 if none. */
int MirorexFindUnit(void *parent, int *out)
{
    for (int i = unitCount - 1; i >= 0; i--)
        if (units[i].parent == parent)
        {
            Unit *u = &units[i];
            out[0] = u->account; out[1] = u->sdk; out[2] = u->x;
            out[3] = u->y; out[4] = u->width; out[5] = u->height;
            return 1;
        }
    return 0;
}
