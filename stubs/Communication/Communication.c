/*
 * Stand-in for Communication.dll, the native mainframe interface that MaintenanceTool calls by
 * P/Invoke (Communication.cs). No mainframe is here: the values written (serial number, options,
 * option flags, hardware options, package info, running time, AC power) are kept in memory for
 * the life of the process and returned on read. Every call answers 0 (success).
 * Built with gcc into an ELF file named Communication.dll beside the program, which Mono loads.
 */
#include <stdint.h>
#include <string.h>

#define CM_SUCCESS 0u

static uint8_t serialNumber[10];
static uint8_t option[64];
static uint8_t optionFlag[64];
static uint8_t hardwareOption[32];
static uint8_t packageInfo[32];
static uint8_t hardwareVersion[3];
static uint64_t runtime;
static uint8_t acPower;

/* Keeps size bytes of data (at most the store's size); the rest of the store is cleared. */
static uint32_t store(uint8_t *dst, size_t capacity, const uint8_t *data, uint64_t size)
{
    memset(dst, 0, capacity);
    memcpy(dst, data, size < capacity ? (size_t)size : capacity);
    return CM_SUCCESS;
}

uint32_t CmIfInitializeMainFrame(void) { return CM_SUCCESS; }
uint32_t CmIfIsConnect(void) { return CM_SUCCESS; }

uint32_t CmIfReadMainFrameSerialNumber(uint8_t *data) { memcpy(data, serialNumber, sizeof serialNumber); return CM_SUCCESS; }
uint32_t CmIfWriteMainFrameSerialNumber(const uint8_t *data, uint64_t size) { return store(serialNumber, sizeof serialNumber, data, size); }

uint32_t CmIfReadMainFrameOption(uint8_t *data) { memcpy(data, option, sizeof option); return CM_SUCCESS; }
uint32_t CmIfWriteMainFrameOption(const uint8_t *data, uint64_t size) { return store(option, sizeof option, data, size); }
uint32_t CmIfWriteMainFrameOptionFlag(const uint8_t *data, uint64_t size) { return store(optionFlag, sizeof optionFlag, data, size); }

uint32_t CmIfReadMainFrameHardwareOption(uint8_t *data) { memcpy(data, hardwareOption, sizeof hardwareOption); return CM_SUCCESS; }
uint32_t CmIfWriteMainFrameHardwareOption(const uint8_t *data, uint64_t size) { return store(hardwareOption, sizeof hardwareOption, data, size); }
uint32_t CmIfWriteMainFramePackageInfo(const uint8_t *data, uint64_t size) { return store(packageInfo, sizeof packageInfo, data, size); }

uint32_t CmIfReadMainFrameRuntime(uint64_t *time) { *time = runtime; return CM_SUCCESS; }
uint32_t CmIfWriteMainFrameRuntime(const uint64_t *time) { runtime = *time; return CM_SUCCESS; }

uint32_t CmIfReadMainFrameACPower(uint8_t *power) { *power = acPower; return CM_SUCCESS; }
uint32_t CmIfWriteMainFrameACPower(const uint8_t *power) { acPower = *power; return CM_SUCCESS; }

uint32_t CmIfReadMainFrameHWVersion(uint8_t *version) { memcpy(version, hardwareVersion, sizeof hardwareVersion); return CM_SUCCESS; }
/* No backplane FPGA here, so it is never reported as the newest version (1). */
uint32_t CmIfIsBackplaneFPGANewVersion(void) { return 0; }
