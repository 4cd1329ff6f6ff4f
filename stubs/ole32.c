/*
 * Stand-in for Windows' Core Audio on machines that lack it: ole32's CoCreateInstance gives an
 * MMDeviceEnumerator whose default render endpoint activates a two-channel peak meter. NAudio
 * runs unchanged on top of it. The levels, 0 to 1, are read at each call from the text file
 * that SOUNDLEVEL_LEVELS names (for instance "0.5 0.25"); silence when there is none.
 * Only the vtable methods that NAudio calls on the program's path are filled.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define S_OK 0
#define E_NOINTERFACE ((int)0x80004002)
#define REGDB_E_CLASSNOTREG ((int)0x80040154)

typedef struct
{
    unsigned int data1;
    unsigned short data2, data3;
    unsigned char data4[8];
} GUID;

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID CLSID_MMDeviceEnumerator = { 0xBCDE0395, 0xE52F, 0x467C, { 0x8E, 0x3D, 0xC4, 0x57, 0x92, 0x91, 0x69, 0x2E } };
static const GUID IID_IMMDeviceEnumerator = { 0xA95664D2, 0x9614, 0x4F35, { 0xA7, 0x46, 0xDE, 0x8D, 0xB6, 0x36, 0x17, 0xE6 } };
static const GUID IID_IMMDevice = { 0xD666063F, 0x1587, 0x4E43, { 0x81, 0xF1, 0xB9, 0x48, 0xE8, 0x07, 0x36, 0x3F } };
static const GUID IID_IAudioMeterInformation = { 0xC02216F6, 0x8C67, 0x4B5B, { 0x9D, 0x00, 0xD0, 0x08, 0xE7, 0x3E, 0x00, 0x64 } };

/* A COM object: its vtable first, then the one interface it answers to beside IUnknown. */
typedef struct
{
    void **vtable;
    const GUID *iid;
} Object;

static int QueryInterface(Object *self, const GUID *iid, void **result)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) == 0 || memcmp(iid, self->iid, sizeof(GUID)) == 0)
    {
        *result = self;
        return S_OK;
    }
    *result = NULL;
    return E_NOINTERFACE;
}

/* The objects are static, so reference counts are not kept. */
static unsigned int AddRef(Object *self)
{
    return 1;
}

static unsigned int Release(Object *self)
{
    return 1;
}

static int GetMeteringChannelCount(Object *self, int *count)
{
    *count = 2;
    return S_OK;
}

static int GetChannelsPeakValues(Object *self, int count, float *peaks)
{
    const char *path = getenv("SOUNDLEVEL_LEVELS");
    FILE *file = path ? fopen(path, "r") : NULL;
    int i;

    for (i = 0; i < count; i++)
    {
        peaks[i] = 0;
    }
    if (file)
    {
        for (i = 0; i < count && fscanf(file, "%f", &peaks[i]) == 1; i++)
        {
        }
        fclose(file);
    }
    return S_OK;
}

static int QueryHardwareSupport(Object *self, int *mask)
{
    *mask = 0;
    return S_OK;
}

/* IAudioMeterInformation: GetPeakValue is not called. */
static void *meterVtable[] = { QueryInterface, AddRef, Release, NULL, GetMeteringChannelCount, GetChannelsPeakValues, QueryHardwareSupport };
static Object meter = { meterVtable, &IID_IAudioMeterInformation };

static int Activate(Object *self, const GUID *iid, int context, void *parameters, void **result)
{
    return QueryInterface(&meter, iid, result);
}

/* IMMDevice: only Activate is called. */
static void *deviceVtable[] = { QueryInterface, AddRef, Release, Activate };
static Object device = { deviceVtable, &IID_IMMDevice };

static int GetDefaultAudioEndpoint(Object *self, int flow, int role, Object **result)
{
    *result = &device;
    return S_OK;
}

/* IMMDeviceEnumerator: EnumAudioEndpoints is not called. */
static void *enumeratorVtable[] = { QueryInterface, AddRef, Release, NULL, GetDefaultAudioEndpoint };
static Object enumerator = { enumeratorVtable, &IID_IMMDeviceEnumerator };

int CoCreateInstance(const GUID *clsid, void *outer, unsigned int context, const GUID *iid, void **result)
{
    if (memcmp(clsid, &CLSID_MMDeviceEnumerator, sizeof(GUID)) != 0)
    {
        *result = NULL;
        return REGDB_E_CLASSNOTREG;
    }
    return QueryInterface(&enumerator, iid, result);
}
