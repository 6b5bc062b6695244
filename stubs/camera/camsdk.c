/* Stand-in for the camera SDKs and capture devices of the camera property windows (parts 007, 008, 010, 011, 013):
 * the Hikvision GigE SDK calls (MV_CC_*), the capture-card calls (DX*) and the device side of the other cameras.
 * No camera is attached: each opened device is a table of named values with the range the device accepts; a set
 * inside the range is kept per handle, one outside is refused, and a get reads back what was kept.
 * The build compiles this file (gcc) into libcamsdk.so beside the assemblies (camsdk.targets). */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MV_OK 0
#define MV_E_HANDLE 0x80000000u
#define MV_E_SUPPORT 0x80000001u
#define MV_E_PARAMETER 0x80000004u

typedef struct { const char *key; double cur, min, max; } Value;
typedef struct { int open; int n; Value v[24]; } Device;

/* The values each model has and their ranges (from the ranges of the windows' controls). */
static const Value mvgige[] = {
    {"ExposureTime", 10000, 10, 10000000}, {"Gain", 0, 0, 15}, {"Gamma", 1, 0, 4}, {"Brightness", 100, 0, 255},
    {"Sharpness", 0, 0, 100}, {"Hue", 128, 0, 255}, {"Saturation", 128, 0, 255},
    {"BalanceRatioRed", 1024, 1, 4095}, {"BalanceRatioGreen", 1024, 1, 4095}, {"BalanceRatioBlue", 1024, 1, 4095},
    {"ExposureAuto", 0, 0, 2}, {"GainAuto", 0, 0, 2}, {"BalanceWhiteAuto", 0, 0, 2}, {"GammaSelector", 1, 1, 2},
    {"GammaEnable", 0, 0, 1}, {"HueEnable", 0, 0, 1}, {"SaturationEnable", 0, 0, 1}, {"SharpnessEnable", 0, 0, 1},
    {0}};
static const Value card[] = { /* SV2000E / HD200 capture cards: display parameters 0..4, gains 0..2 */
    {"Para0", 128, 0, 10000}, {"Para1", 68, 0, 10000}, {"Para2", 64, 0, 10000}, {"Para3", 0, 0, 10000},
    {"Para4", 0, 0, 7}, {"Gain0", 64, 0, 128}, {"Gain1", 64, 0, 128}, {"Gain2", 64, 0, 128},
    {"Mirror", 0, 0, 1}, {"Flip", 0, 0, 1}, {"Invert", 0, 0, 1}, {0}};
static const Value sdk2500[] = {
    {"Brightness", 128, 0, 255}, {"Contrast", 68, 0, 127}, {"Hue", 0, -128, 127}, {"Saturation", 64, 0, 127},
    {"Sharpness", 0, -8, 7}, {"Mirror", 0, 0, 1}, {"Flip", 0, 0, 1}, {0}};
static const Value plain[] = {{"Mirror", 0, 0, 1}, {"Flip", 0, 0, 1}, {"Invert", 0, 0, 1}, {0}};

static Device *last_card;

void *VidOpen(const char *model)
{
    const Value *t = plain;
    if (!strcasecmp(model, "MvGige")) t = mvgige;
    else if (!strcasecmp(model, "SV2000E") || !strcasecmp(model, "HDMI") || !strcasecmp(model, "SDI")) t = card;
    else if (!strcasecmp(model, "SDK2500")) t = sdk2500;
    Device *d = calloc(1, sizeof *d);
    for (; t[d->n].key; d->n++) d->v[d->n] = t[d->n];
    d->open = 1;
    if (t == card) last_card = d;
    return d;
}

void VidClose(void *h)
{
    Device *d = h;
    if (!d) return;
    if (last_card == d) last_card = 0;
    free(d);
}

/* 1 while the device is open: the stand-in's source always delivers video. */
int VidSignal(void *h) { return h && ((Device *)h)->open; }

static Value *find(void *h, const char *key)
{
    Device *d = h;
    if (!d || !key) return 0;
    for (int i = 0; i < d->n; i++)
        if (!strcasecmp(d->v[i].key, key)) return &d->v[i];
    return 0;
}

unsigned VidSet(void *h, const char *key, double value)
{
    if (!h) return MV_E_HANDLE;
    Value *v = find(h, key);
    if (!v) return MV_E_SUPPORT;
    if (value < v->min || value > v->max) return MV_E_PARAMETER;
    v->cur = value;
    return MV_OK;
}

unsigned VidGet(void *h, const char *key, double *cur, double *min, double *max)
{
    if (!h) return MV_E_HANDLE;
    Value *v = find(h, key);
    if (!v) return MV_E_SUPPORT;
    if (cur) *cur = v->cur;
    if (min) *min = v->min;
    if (max) *max = v->max;
    return MV_OK;
}

/* Hikvision GigE SDK (MvCameraControl) */
typedef struct { float fCurValue, fMax, fMin; unsigned nReserved[4]; } MVCC_FLOATVALUE;
typedef struct { unsigned nCurValue, nMax, nMin, nInc; unsigned nReserved[4]; } MVCC_INTVALUE;

unsigned MV_CC_SetExposureTime(void *h, float v) { return VidSet(h, "ExposureTime", v); }
unsigned MV_CC_SetGain(void *h, float v) { return VidSet(h, "Gain", v); }
unsigned MV_CC_SetGamma(void *h, float v) { return VidSet(h, "Gamma", v); }
unsigned MV_CC_SetBrightness(void *h, unsigned v) { return VidSet(h, "Brightness", v); }
unsigned MV_CC_SetSharpness(void *h, unsigned v) { return VidSet(h, "Sharpness", v); }
unsigned MV_CC_SetHue(void *h, unsigned v) { return VidSet(h, "Hue", v); }
unsigned MV_CC_SetSaturation(void *h, unsigned v) { return VidSet(h, "Saturation", v); }
unsigned MV_CC_SetBalanceRatioRed(void *h, unsigned v) { return VidSet(h, "BalanceRatioRed", v); }
unsigned MV_CC_SetBalanceRatioGreen(void *h, unsigned v) { return VidSet(h, "BalanceRatioGreen", v); }
unsigned MV_CC_SetBalanceRatioBlue(void *h, unsigned v) { return VidSet(h, "BalanceRatioBlue", v); }
unsigned MV_CC_SetEnumValue(void *h, const char *key, unsigned v) { return VidSet(h, key, v); }
unsigned MV_CC_SetBoolValue(void *h, const char *key, int v) { return VidSet(h, key, v ? 1 : 0); }

unsigned MV_CC_GetFloatValue(void *h, const char *key, MVCC_FLOATVALUE *out)
{
    double c, mn, mx;
    unsigned r = VidGet(h, key, &c, &mn, &mx);
    if (r == MV_OK && out) { out->fCurValue = (float)c; out->fMin = (float)mn; out->fMax = (float)mx; }
    return r;
}

unsigned MV_CC_GetIntValue(void *h, const char *key, MVCC_INTVALUE *out)
{
    double c, mn, mx;
    unsigned r = VidGet(h, key, &c, &mn, &mx);
    if (r == MV_OK && out) { out->nCurValue = (unsigned)c; out->nMin = (unsigned)mn; out->nMax = (unsigned)mx; out->nInc = 1; }
    return r;
}

int MV_CC_IsDeviceConnected(void *h) { return VidSignal(h); }

/* Capture cards (DX*): display parameter index 0 brightness, 1 contrast, 2 saturation, 3 hue, 4 sharpness. */
int DXSetDisplayPara(void *h, int index, int value, int reserved)
{
    char key[8] = "Para0";
    if (index < 0 || index > 4) return -1;
    key[4] = (char)('0' + index);
    return VidSet(h, key, value) == MV_OK ? 0 : -1;
}
int DXSetGainHD(void *h, int channel, unsigned char value)
{
    char key[8] = "Gain0";
    if (channel < 0 || channel > 2) return -1;
    key[4] = (char)('0' + channel);
    return VidSet(h, key, value) == MV_OK ? 0 : -1;
}
int DXSetMirrorHD(void *h, int on) { return VidSet(h, "Mirror", on != 0) == MV_OK ? 0 : -1; }
int DXSetFilpHD(void *h, int on) { return VidSet(h, "Flip", on != 0) == MV_OK ? 0 : -1; }
int DXMirrorVideo(void *h, int on) { return DXSetMirrorHD(h, on); }
int DXFlipVideo(void *h, int on) { return DXSetFilpHD(h, on); }
/* Takes no handle: it applies to the card opened last. */
int DXSetInvertHD(int on) { return VidSet(last_card, "Invert", on != 0) == MV_OK ? 0 : -1; }
