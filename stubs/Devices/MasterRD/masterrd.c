/*
 * Stand-in for MasterRD.dll, the Mifare card reader's native library, built as libMasterRD.so and
 * mapped in by the dllmap of LorveLio.exe.config. It holds the entry points that RfidSdk and
 * Reader_S70 call and answers as one reader on any port. A card is presented while the file named
 * by the environment variable LORVELIO_CARD_FILE holds its serial number as 8 hex digits; with no
 * such file the reader has no card. Block 0 holds the serial and its check byte; blocks written
 * while the program runs are kept in memory. Every call returns 0 for success, as the reader does.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define BLOCKS 256
static unsigned char blocks[BLOCKS][16];
static unsigned char written[BLOCKS];
static unsigned char serial[4];
static int opened;

/* Reads the presented card's serial; 0 when a card is there. */
static int present(void)
{
    const char *path = getenv("LORVELIO_CARD_FILE");
    char text[32] = { 0 };
    FILE *file;
    unsigned int b[4];
    if (!opened || path == NULL || (file = fopen(path, "r")) == NULL) return 1;
    size_t n = fread(text, 1, sizeof text - 1, file);
    fclose(file);
    text[n] = 0;
    if (sscanf(text, "%2x%2x%2x%2x", &b[0], &b[1], &b[2], &b[3]) != 4) return 1;
    for (int i = 0; i < 4; i++) serial[i] = (unsigned char)b[i];
    return 0;
}

int rf_init_com(int port, int baud) { opened = 1; return 0; }
int rf_ClosePort(void) { opened = 0; return 0; }
int rf_request(short icdev, unsigned char mode, unsigned short *tagType) { if (present()) return 1; *tagType = 0x0002; return 0; }

int rf_anticoll(short icdev, unsigned char bcnt, unsigned char *snr, unsigned char *length)
{
    if (present()) return 1;
    memcpy(snr, serial, 4);
    *length = 4;
    return 0;
}

int rf_select(short icdev, unsigned char *snr, unsigned char length, signed char *size) { if (present()) return 1; *size = 0x18; return 0; }
int rf_M1_authentication2(short icdev, unsigned char mode, unsigned char block, unsigned char *key) { return present(); }

int rf_M1_read(short icdev, unsigned char block, unsigned char *data, unsigned char *length)
{
    if (present()) return 1;
    if (written[block]) memcpy(data, blocks[block], 16);
    else
    {
        memset(data, 0, 16);
        if (block == 0)
        {
            memcpy(data, serial, 4);
            data[4] = serial[0] ^ serial[1] ^ serial[2] ^ serial[3];
        }
    }
    *length = 16;
    return 0;
}

int rf_M1_write(short icdev, unsigned char block, unsigned char *data)
{
    if (present() || block == 0) return 1;
    memcpy(blocks[block], data, 16);
    written[block] = 1;
    return 0;
}

int rf_beep(short icdev, unsigned short msec) { return opened ? 0 : 1; }
int rf_light(short icdev, unsigned short color) { return opened ? 0 : 1; }
