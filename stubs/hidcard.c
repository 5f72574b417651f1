/* Stand-in for the Windows HID calls that Index declares (setupapi.dll, kernel32.dll, user32.dll)
 * and for the USB test card behind them, built into libhidcard.so for Mono's dllmap.
 * The card is present while the file named by HIDCARD_STATUS exists; its six hex tokens are the
 * status the card reports (pushbutton, ADC high, ADC low, switch byte, 3V, 15V). Every report
 * written other than a status request is appended to the file named by HIDCARD_LOG. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef int32_t BOOL;

#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_DEVICE_NOT_CONNECTED 1167
#define ERROR_FILE_NOT_FOUND 2

static const char hardware_id[] = "USB\\VID_04D8&PID_003F";
static const char device_path[] = "\\\\?\\hid#vid_04d8&pid_003f#testcard#{4d1e55b2-f16f-11cf-88cb-001111000030}";
static int device_info_set, notification;
static int status_asked;
static intptr_t next_handle = 0x4C1D0000;

static BOOL ok(void) { errno = 0; return 1; }
static BOOL fail(int error) { errno = error; return 0; }

static int present(void)
{
    const char *status = getenv("HIDCARD_STATUS");
    return status != NULL && access(status, F_OK) == 0;
}

/* Writes text as UTF-16 with one (or, for a multi-string, two) terminating zeros. */
static void put_utf16(uint8_t *out, const char *text, int zeros)
{
    size_t i, n = strlen(text);
    for (i = 0; i < n + zeros; i++) {
        uint16_t c = i < n ? (uint8_t)text[i] : 0;
        memcpy(out + 2 * i, &c, 2);
    }
}

void *SetupDiGetClassDevs(void *class_guid, void *enumerator, void *parent, uint32_t flags)
{
    ok();
    return &device_info_set;
}

BOOL SetupDiEnumDeviceInterfaces(void *set, void *info, void *guid, uint32_t index, void *interface_data)
{
    if (index != 0 || !present())
        return fail(ERROR_NO_MORE_ITEMS);
    return ok();
}

BOOL SetupDiDestroyDeviceInfoList(void *set)
{
    return ok();
}

BOOL SetupDiEnumDeviceInfo(void *set, uint32_t index, void *info)
{
    return index == 0 && present() ? ok() : fail(ERROR_NO_MORE_ITEMS);
}

BOOL SetupDiGetDeviceRegistryProperty(void *set, void *info, uint32_t property, uint32_t *type,
                                      uint8_t *buffer, uint32_t size, uint32_t *required)
{
    uint32_t needed = (uint32_t)(strlen(hardware_id) + 2) * 2;
    if (type)
        *type = 7; /* REG_MULTI_SZ */
    if (required)
        *required = needed;
    if (buffer == NULL || size < needed)
        return fail(ERROR_INSUFFICIENT_BUFFER);
    put_utf16(buffer, hardware_id, 2);
    return ok();
}

BOOL SetupDiGetDeviceInterfaceDetail(void *set, void *interface_data, uint8_t *detail, uint32_t size,
                                     uint32_t *required, void *info)
{
    uint32_t needed = 4 + (uint32_t)(strlen(device_path) + 1) * 2;
    if (required)
        *required = needed;
    if (detail == NULL || size < needed)
        return fail(ERROR_INSUFFICIENT_BUFFER);
    put_utf16(detail + 4, device_path, 1);
    return ok();
}

void *RegisterDeviceNotification(void *recipient, void *filter, uint32_t flags)
{
    ok();
    return &notification;
}

void *CreateFile(const uint16_t *name, uint32_t access_mask, uint32_t share, void *security,
                 uint32_t disposition, uint32_t attributes, void *template_file)
{
    size_t i;
    for (i = 0; device_path[i] != 0 && name[i] == (uint8_t)device_path[i]; i++)
        ;
    if (device_path[i] != 0 || name[i] != 0 || !present()) {
        fail(ERROR_FILE_NOT_FOUND);
        return (void *)(intptr_t)-1; /* INVALID_HANDLE_VALUE */
    }
    ok();
    return (void *)next_handle++;
}

BOOL WriteFile(void *handle, const uint8_t *report, uint32_t length, uint32_t *written, void *overlapped)
{
    const char *log = getenv("HIDCARD_LOG");
    FILE *f;
    uint32_t i;
    if (!present())
        return fail(ERROR_DEVICE_NOT_CONNECTED);
    if (length > 1 && report[1] == 0x81) {
        status_asked = 1;
    } else if (log != NULL && (f = fopen(log, "a")) != NULL) {
        for (i = 0; i < length; i++)
            fprintf(f, i + 1 < length ? "%02X " : "%02X\n", report[i]);
        fclose(f);
    }
    *written = length;
    return ok();
}

BOOL ReadFile(void *handle, uint8_t *report, uint32_t length, uint32_t *read, void *overlapped)
{
    struct timespec frame = {0, 1000000};
    unsigned int value;
    FILE *f;
    int i;
    nanosleep(&frame, NULL);
    if (!present() || (f = fopen(getenv("HIDCARD_STATUS"), "r")) == NULL)
        return fail(ERROR_DEVICE_NOT_CONNECTED);
    memset(report, 0, length);
    if (status_asked) {
        report[1] = 0x81;
        for (i = 0; i < 6 && fscanf(f, "%x", &value) == 1; i++)
            report[2 + i] = (uint8_t)value;
        status_asked = 0;
    }
    fclose(f);
    *read = length;
    return ok();
}
