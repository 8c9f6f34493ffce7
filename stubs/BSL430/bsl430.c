/*
 * STAND-IN, not TI's BSL430.dll and not the LA6: one simulated LA6 signal tower (an MSP430 on USB)
 * that LADataEditor reaches two ways. The functions named BSL_* are the bootloader calls that
 * Device/BSL430Lib.cs imports and Device/FlashWriterUSB.cs uses; the functions named LA6_hid_* are
 * the firmware's HID reports, called by stubs/UsbHid.cs. Both share the one state below.
 *
 * Built by src/LADataEditor.csproj with gcc into libBSL430.so beside the executable, which Mono
 * loads for DllImport("BSL430.dll").
 *
 * The device's memory (128 KiB, flash semantics from 0x4400 up) persists in the file that
 * LA6_FLASH_FILE names, by default la6-flash.bin beside this library. A new file holds an erased
 * flash with a made-up interrupt vector table at 0xFFE0, which is the bootloader password.
 * LA6_UNPLUGGED set to anything but "" or "0" unplugs the device.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* The device's USB identities; the firmware pair must match VENDOR_ID / DEVICE_ID of Firmware.resx
   (a placeholder pair), the bootloader pair is TI's USB BSL pair (VENDOR_ID_BSL / DEVICE_ID_BSL). */
#define FW_VID 8263
#define FW_PID 769
#define BSL_VID 8263
#define BSL_PID 512

#define COMMAND_1 1
#define COMMAND_2 2
#define BSL_START 0x80
#define COM_USE 0x01
#define VERSION_MAJOR 1
#define VERSION_MINOR 0
#define KIND_LA6 1

#define MEM_SIZE 0x20000
#define FLASH_START 0x4400
#define SEGMENT_SIZE 512
#define PASSWORD_AREA 0xFFE0
#define WDTCTL 0x015C
#define WDTPW 0x5A
#define REPORT_SIZE 60

#define ACK 0
#define FAILED 1
#define DEVICE_NOT_FOUND 1

typedef struct {
    uint8_t data[10240];
    uint32_t numberOfBytes;
    uint32_t startAddr;
} DataBlock;

enum Mode { FIRMWARE, BSL };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint8_t mem[MEM_SIZE];
static int loaded;
static enum Mode mode = FIRMWARE;
static int bslOpen, unlocked, ramBslRunning, resetRequested;
static int replyPending;
static uint8_t reply[REPORT_SIZE];
static int playingGroup;

static int plugged(void)
{
    const char *unplugged = getenv("LA6_UNPLUGGED");
    return unplugged == NULL || unplugged[0] == '\0' || strcmp(unplugged, "0") == 0;
}

static void flashPath(char *path, size_t size)
{
    const char *named = getenv("LA6_FLASH_FILE");
    Dl_info info;
    if (named != NULL && named[0] != '\0') {
        snprintf(path, size, "%s", named);
    } else if (dladdr((void *)flashPath, &info) && info.dli_fname != NULL && strrchr(info.dli_fname, '/') != NULL) {
        snprintf(path, size, "%.*s/la6-flash.bin", (int)(strrchr(info.dli_fname, '/') - info.dli_fname), info.dli_fname);
    } else {
        snprintf(path, size, "la6-flash.bin");
    }
}

static void loadMemory(void)
{
    char path[4096];
    FILE *file;
    if (loaded) {
        return;
    }
    loaded = 1;
    memset(mem, 0xFF, sizeof mem);
    for (int i = 0; i < 16; i++) {
        mem[PASSWORD_AREA + 2 * i] = (uint8_t)(i * 4);
        mem[PASSWORD_AREA + 2 * i + 1] = 0x44;
    }
    flashPath(path, sizeof path);
    file = fopen(path, "rb");
    if (file != NULL) {
        if (fread(mem, 1, sizeof mem, file) != sizeof mem) {
            fprintf(stderr, "LA6 stand-in: %s is shorter than %d bytes\n", path, MEM_SIZE);
        }
        fclose(file);
    }
}

static void saveMemory(void)
{
    char path[4096];
    FILE *file;
    flashPath(path, sizeof path);
    file = fopen(path, "wb");
    if (file == NULL || fwrite(mem, 1, sizeof mem, file) != sizeof mem) {
        fprintf(stderr, "LA6 stand-in: cannot write %s\n", path);
    }
    if (file != NULL) {
        fclose(file);
    }
}

static void resetToFirmware(void)
{
    mode = FIRMWARE;
    bslOpen = unlocked = ramBslRunning = resetRequested = 0;
    replyPending = 0;
    playingGroup = 0;
}

/* Flash bits can only be cleared by a write; RAM and registers take the value. */
static void writeByte(uint32_t address, uint8_t value)
{
    if (address >= MEM_SIZE) {
        return;
    }
    if (address == WDTCTL + 1 && value != WDTPW) {
        resetRequested = 1;
    }
    mem[address] = address >= FLASH_START ? (uint8_t)(mem[address] & value) : value;
}

static int hexDigit(int c)
{
    return c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'f' ? c - 'a' + 10 : c >= 'A' && c <= 'F' ? c - 'A' + 10 : -1;
}

/* Writes TI-TXT ("@address" lines, hex bytes, "q" at the end); returns 0, or 1 on a bad line. */
static int writeText(int (*next)(void *), void *source)
{
    uint32_t address = 0;
    int haveAddress = 0, c = next(source);
    while (c != EOF && c != '\0' && c != 'q' && c != 'Q') {
        if (c == '@') {
            address = 0;
            haveAddress = 1;
            for (c = next(source); hexDigit(c) >= 0; c = next(source)) {
                address = address * 16 + (uint32_t)hexDigit(c);
            }
        } else if (c == ' ' || c == '\t' || c == '\r' || c == '\n') {
            c = next(source);
        } else {
            int high = hexDigit(c), low = hexDigit(next(source));
            if (!haveAddress || high < 0 || low < 0) {
                return 1;
            }
            writeByte(address++, (uint8_t)(high * 16 + low));
            c = next(source);
        }
    }
    return 0;
}

static int nextFromString(void *source)
{
    const uint8_t **text = source;
    return *(*text)++;
}

static int nextFromFile(void *source)
{
    return fgetc((FILE *)source);
}

static int canAccessMemory(void)
{
    return plugged() && mode == BSL && bslOpen && unlocked && ramBslRunning;
}

uint32_t BSL_NumOfUSBDevices(uint16_t vid, uint16_t pid)
{
    pthread_mutex_lock(&lock);
    uint32_t count = plugged() && ((mode == FIRMWARE && vid == FW_VID && pid == FW_PID) ||
                                   (mode == BSL && vid == BSL_VID && pid == BSL_PID));
    pthread_mutex_unlock(&lock);
    return count;
}

void BSL_setFamily(int32_t family)
{
    (void)family;
}

void BSL_setCom(int32_t com)
{
    (void)com;
}

/* key: "PID=xxxx,VID=xxxx,DEVICEINDEX=n", hex values. */
uint8_t BSL_initialize_BSL(const char *key)
{
    unsigned int vid = 0, pid = 0, index = 1;
    const char *field;
    pthread_mutex_lock(&lock);
    if ((field = strstr(key, "VID=")) != NULL) sscanf(field, "VID=%x", &vid);
    if ((field = strstr(key, "PID=")) != NULL) sscanf(field, "PID=%x", &pid);
    if ((field = strstr(key, "DEVICEINDEX=")) != NULL) sscanf(field, "DEVICEINDEX=%x", &index);
    bslOpen = plugged() && mode == BSL && vid == BSL_VID && pid == BSL_PID && index == 0;
    pthread_mutex_unlock(&lock);
    return bslOpen ? ACK : DEVICE_NOT_FOUND;
}

uint8_t BSL_close_BSL(void)
{
    pthread_mutex_lock(&lock);
    bslOpen = 0;
    pthread_mutex_unlock(&lock);
    return ACK;
}

uint8_t BSL_RX_Password(DataBlock block)
{
    uint8_t ack = FAILED;
    pthread_mutex_lock(&lock);
    loadMemory();
    if (plugged() && mode == BSL && bslOpen && block.startAddr == PASSWORD_AREA && block.numberOfBytes == 32) {
        unlocked = memcmp(block.data, mem + PASSWORD_AREA, 32) == 0;
        ack = unlocked ? ACK : FAILED;
    }
    pthread_mutex_unlock(&lock);
    return ack;
}

/* Writes TI-TXT text into memory; a write to WDTCTL without the password resets the device. */
uint32_t BSL_RX_TXT(const uint8_t *text, uint8_t fast)
{
    uint32_t ack = FAILED;
    (void)fast;
    pthread_mutex_lock(&lock);
    loadMemory();
    if (plugged() && mode == BSL && bslOpen && unlocked) {
        ack = writeText(nextFromString, &text) == 0 ? ACK : FAILED;
        if (resetRequested) {
            resetToFirmware();
        }
    }
    pthread_mutex_unlock(&lock);
    return ack;
}

uint8_t BSL_LoadPC(uint32_t address)
{
    uint8_t ack = FAILED;
    (void)address;
    pthread_mutex_lock(&lock);
    if (plugged() && mode == BSL && bslOpen && unlocked) {
        ramBslRunning = 1;
        ack = ACK;
    }
    pthread_mutex_unlock(&lock);
    return ack;
}

uint8_t BSL_eraseSegment(uint32_t address)
{
    uint8_t ack = FAILED;
    pthread_mutex_lock(&lock);
    loadMemory();
    if (canAccessMemory() && address >= FLASH_START && address < MEM_SIZE) {
        memset(mem + (address & ~(uint32_t)(SEGMENT_SIZE - 1)), 0xFF, SEGMENT_SIZE);
        saveMemory();
        ack = ACK;
    }
    pthread_mutex_unlock(&lock);
    return ack;
}

uint32_t BSL_RX_TXT_File(const char *path, uint8_t fast)
{
    uint32_t ack = FAILED;
    FILE *file;
    (void)fast;
    pthread_mutex_lock(&lock);
    loadMemory();
    if (canAccessMemory() && (file = fopen(path, "rb")) != NULL) {
        ack = writeText(nextFromFile, file) == 0 ? ACK : FAILED;
        fclose(file);
        saveMemory();
    }
    pthread_mutex_unlock(&lock);
    return ack;
}

/* Appends memory [address, address + length) to the file as TI-TXT, 16 bytes a line. */
uint32_t BSL_TX_TXT_File(const char *path, uint32_t address, uint32_t length)
{
    uint32_t ack = 0xFF;
    FILE *file;
    pthread_mutex_lock(&lock);
    loadMemory();
    if (canAccessMemory() && address + length <= MEM_SIZE && (file = fopen(path, "a")) != NULL) {
        fprintf(file, "@%X\n", address);
        for (uint32_t i = 0; i < length; i++) {
            fprintf(file, "%02X%c", mem[address + i], (i % 16 == 15 || i == length - 1) ? '\n' : ' ');
        }
        fprintf(file, "q\n");
        ack = fclose(file) == 0 ? ACK : 0xFF;
    }
    pthread_mutex_unlock(&lock);
    return ack;
}

uint8_t BSL_RegisterUSBDeviceNotification(void *window)
{
    (void)window;
    return ACK;
}

uint8_t BSL_UnRegisterUSBDeviceNotification(void)
{
    return ACK;
}

/* Firmware HID side, for stubs/UsbHid.cs: 1 = done, 0 = no device or no report. */
int32_t LA6_hid_open(uint16_t vid, uint16_t pid)
{
    return BSL_NumOfUSBDevices(vid, pid) != 0 && vid == FW_VID && pid == FW_PID;
}

/* Takes a request report: [1] command, [2] bit set, [13] trigger input, [15] group (1-based). */
int32_t LA6_hid_write(const uint8_t *report, int32_t size)
{
    int32_t accepted;
    pthread_mutex_lock(&lock);
    loadMemory();
    accepted = plugged() && mode == FIRMWARE && size >= 16;
    if (accepted) {
        replyPending = 0;
        memset(reply, 0, sizeof reply);
        if (report[1] == COMMAND_1 && report[2] == 0) {
            reply[0] = VERSION_MAJOR;
            reply[1] = VERSION_MINOR;
            reply[2] = KIND_LA6;
            replyPending = 1;
        } else if (report[1] == COMMAND_1) {
            int group = (report[2] & COM_USE) ? report[15] : 0;
            if (group != 0) {
                printf("LA6 stand-in: playing group %d%s\n", group, report[13] & 1 ? " (input on)" : "");
            } else if (playingGroup != 0) {
                printf("LA6 stand-in: stopped\n");
            }
            fflush(stdout);
            playingGroup = group;
        } else if (report[1] == COMMAND_2 && (report[2] & BSL_START)) {
            mode = BSL;
        } else if (report[1] == COMMAND_2) {
            memcpy(reply + 4, mem + PASSWORD_AREA, 32);
            replyPending = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    return accepted;
}

int32_t LA6_hid_read(uint8_t *report, int32_t size)
{
    int32_t read;
    pthread_mutex_lock(&lock);
    read = plugged() && mode == FIRMWARE && replyPending;
    if (read) {
        memcpy(report, reply, size < REPORT_SIZE ? (size_t)size : REPORT_SIZE);
        replyPending = 0;
    }
    pthread_mutex_unlock(&lock);
    return read;
}

/* The group the device plays (0 = none), for a caller that cannot read standard output. */
int32_t LA6_playing_group(void)
{
    return playingGroup;
}
