/* Stand-in for the three functions of Windows' User32.dll that the program calls:
 * EnumDisplayDevices, EnumDisplaySettings and GetActiveWindow, answered from the X server
 * through Xlib, Xinerama and XRandR. Built into libUser32.so beside LorbeRio.exe, where Mono
 * finds it for DllImport("User32.dll"). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/extensions/Xinerama.h>
#include <X11/extensions/Xrandr.h>

/* As frmMain declares DISPLAY_DEVICE (ANSI strings) */
typedef struct
{
  int cb;
  char DeviceName[32];
  char DeviceString[128];
  int StateFlags;
  char DeviceID[128];
  char DeviceKey[128];
} DISPLAY_DEVICE;

/* As CDevModes declares DEVMODE (ANSI strings) */
typedef struct
{
  char dmDeviceName[32];
  short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
  int dmFields;
  int dmPositionX, dmPositionY, dmDisplayOrientation, dmDisplayFixedOutput;
  short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
  char dmFormName[32];
  short dmLogPixels;
  int dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
  int dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2;
  int dmPanningWidth, dmPanningHeight;
} DEVMODE;

#define DISPLAY_DEVICE_ATTACHED_TO_DESKTOP 0x1
#define DISPLAY_DEVICE_PRIMARY_DEVICE 0x4
#define DM_BITSPERPEL 0x40000
#define DM_PELSWIDTH 0x80000
#define DM_PELSHEIGHT 0x100000
#define DM_DISPLAYFREQUENCY 0x400000

/* Fills the monitor at index head: the heads are Xinerama's, as Mono lists its screens
 * "Display 0", "Display 1", ...; the name is the one RandR gives that monitor. */
int EnumDisplayDevices(const char *lpDevice, int iDevNum, DISPLAY_DEVICE *dd, int dwFlags)
{
  int head = iDevNum, heads = 1, found = 0, n;
  const char *digits;
  Display *dpy;
  XineramaScreenInfo *xi = NULL;
  XRRMonitorInfo *mon;
  char *name = NULL;
  int x, y, w, h;

  (void)dwFlags;
  if (lpDevice != NULL)
  {
    if (iDevNum != 0)
      return 0;
    digits = lpDevice + strcspn(lpDevice, "0123456789");
    if (*digits == '\0')
      return 0;
    head = atoi(digits);
  }
  if (head < 0 || (dpy = XOpenDisplay(NULL)) == NULL)
    return 0;
  x = 0;
  y = 0;
  w = DisplayWidth(dpy, DefaultScreen(dpy));
  h = DisplayHeight(dpy, DefaultScreen(dpy));
  if (XineramaIsActive(dpy) && (xi = XineramaQueryScreens(dpy, &heads)) != NULL && head < heads)
  {
    x = xi[head].x_org;
    y = xi[head].y_org;
    w = xi[head].width;
    h = xi[head].height;
  }
  if (head < heads)
  {
    found = 1;
    mon = XRRGetMonitors(dpy, DefaultRootWindow(dpy), True, &n);
    if (mon != NULL && head < n)
      name = XGetAtomName(dpy, mon[head].name);
    memset(dd->DeviceName, 0, sizeof(dd->DeviceName));
    memset(dd->DeviceString, 0, sizeof(dd->DeviceString));
    memset(dd->DeviceID, 0, sizeof(dd->DeviceID));
    memset(dd->DeviceKey, 0, sizeof(dd->DeviceKey));
    snprintf(dd->DeviceName, sizeof(dd->DeviceName), "Display %d", head);
    if (name != NULL)
      snprintf(dd->DeviceString, sizeof(dd->DeviceString), "%s %dx%d+%d+%d", name, w, h, x, y);
    else
      snprintf(dd->DeviceString, sizeof(dd->DeviceString), "head %d %dx%d+%d+%d", head, w, h, x, y);
    snprintf(dd->DeviceID, sizeof(dd->DeviceID), "%s", DisplayString(dpy));
    dd->StateFlags = DISPLAY_DEVICE_ATTACHED_TO_DESKTOP | (head == 0 ? DISPLAY_DEVICE_PRIMARY_DEVICE : 0);
    if (name != NULL)
      XFree(name);
    if (mon != NULL)
      XRRFreeMonitors(mon);
  }
  if (xi != NULL)
    XFree(xi);
  XCloseDisplay(dpy);
  return found;
}

/* Mode iModeNum is RandR size iModeNum of the default screen, at its first refresh rate */
int EnumDisplaySettings(const char *lpszDeviceName, int iModeNum, DEVMODE *dm)
{
  Display *dpy;
  XRRScreenSize *sizes;
  short *rates;
  int nsizes = 0, nrates = 0, found = 0, screen;

  (void)lpszDeviceName;
  if (iModeNum < 0 || (dpy = XOpenDisplay(NULL)) == NULL)
    return 0;
  screen = DefaultScreen(dpy);
  sizes = XRRSizes(dpy, screen, &nsizes);
  if (sizes != NULL && iModeNum < nsizes)
  {
    found = 1;
    rates = XRRRates(dpy, screen, iModeNum, &nrates);
    dm->dmFields = DM_BITSPERPEL | DM_PELSWIDTH | DM_PELSHEIGHT | DM_DISPLAYFREQUENCY;
    dm->dmBitsPerPel = DefaultDepth(dpy, screen);
    dm->dmPelsWidth = sizes[iModeNum].width;
    dm->dmPelsHeight = sizes[iModeNum].height;
    dm->dmDisplayFrequency = nrates > 0 ? rates[0] : 0;
  }
  XCloseDisplay(dpy);
  return found;
}

/* Under Mono's X11 driver a Form's Handle is the client window inside the top-level window
 * that holds the input focus: its first child. A hidden form that keeps the focus passes it to
 * its owner (WM_TRANSIENT_FOR), as Windows activates the owner. */
unsigned long GetActiveWindow(void)
{
  Display *dpy;
  Window focus, root, parent, owner, *children, active = 0;
  XWindowAttributes attributes;
  unsigned int n;
  int revert, depth;

  if ((dpy = XOpenDisplay(NULL)) == NULL)
    return 0;
  XGetInputFocus(dpy, &focus, &revert);
  for (depth = 0; depth < 8 && active == 0 && focus != None && focus != PointerRoot; depth++)
  {
    children = NULL;
    n = 0;
    if (!XQueryTree(dpy, focus, &root, &parent, &children, &n) || n == 0)
      break;
    if (XGetWindowAttributes(dpy, children[0], &attributes) && attributes.map_state == IsViewable)
      active = children[0];
    else if (!XGetTransientForHint(dpy, focus, &owner))
      focus = None;
    else
      focus = owner;
    XFree(children);
  }
  XCloseDisplay(dpy);
  return active;
}
