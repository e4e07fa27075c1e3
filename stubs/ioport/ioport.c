/*
 * Stand-in for the XportIO and InpOut32 port-I/O drivers (a device of the board that these
 * machines lack). Built twice, as libXportIO.so and libinpout32.so, the names Mono looks for.
 * It holds the board's I/O space the way ALBEVAN drives it:
 *   - a plain port keeps the last byte written to it;
 *   - command/data pairs 0x66/0x62 and 0x6C/0x68 (the embedded controller): a byte written to the
 *     command port selects a register, which the data port then reads or writes;
 *   - index/data pairs P/P+1 at 0x2E, 0x295, 0xA15 and 0xA25: a byte written to P selects a
 *     register of P+1; register 0x4E selects the bank, and the other registers are kept per bank;
 *   - model-specific registers by number.
 * Initial values come from the text file named by the environment variable IOPORT_STATE, loaded
 * when the driver is opened (OnXportIO, IsInpOutDriverOpen) or at the first access; without it
 * everything is 0. A line of that file is one of:
 *   port PORT VALUE                  a plain port
 *   ec COMMANDPORT REGISTER VALUE    a register of a command/data pair
 *   bank INDEXPORT BANK REGISTER VALUE
 *                                    a register of an index/data pair (register 0x4E: the
 *                                    selected bank itself)
 *   msr NUMBER VALUE                 a model-specific register; the others cannot be read
 * Numbers are decimal or 0x hex; '#' starts a comment.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define BANK_SELECT 0x4E
#define MSR_COUNT 64

static const unsigned command_ports[2] = { 0x66, 0x6C };
static const unsigned data_ports[2] = { 0x62, 0x68 };
static const unsigned index_ports[4] = { 0x2E, 0x295, 0xA15, 0xA25 };

static unsigned char plain[0x10000];
static unsigned char ec_registers[2][256];
static unsigned char ec_selected[2];
static unsigned char banked[4][256][256];
static unsigned char bank_of[4];
static unsigned char index_selected[4];
static struct { unsigned number; uint64_t value; } msrs[MSR_COUNT];
static int msr_count;
static int loaded;

static int find(const unsigned *ports, int count, unsigned port)
{
    for (int i = 0; i < count; i++)
        if (ports[i] == port)
            return i;
    return -1;
}

static void set_msr(unsigned number, uint64_t value)
{
    for (int i = 0; i < msr_count; i++)
        if (msrs[i].number == number) {
            msrs[i].value = value;
            return;
        }
    if (msr_count < MSR_COUNT) {
        msrs[msr_count].number = number;
        msrs[msr_count++].value = value;
    }
}

static void set_banked(int pair, unsigned bank, unsigned reg, unsigned value)
{
    if (reg == BANK_SELECT)
        bank_of[pair] = value;
    else
        banked[pair][bank & 0xFF][reg & 0xFF] = value;
}

static void load(void)
{
    memset(plain, 0, sizeof plain);
    memset(ec_registers, 0, sizeof ec_registers);
    memset(ec_selected, 0, sizeof ec_selected);
    memset(banked, 0, sizeof banked);
    memset(bank_of, 0, sizeof bank_of);
    memset(index_selected, 0, sizeof index_selected);
    msr_count = 0;
    loaded = 1;

    const char *path = getenv("IOPORT_STATE");
    FILE *file = path && *path ? fopen(path, "r") : NULL;
    if (!file)
        return;
    char line[256], kind[16];
    unsigned a, b, c, d;
    unsigned long long value;
    while (fgets(line, sizeof line, file)) {
        char *comment = strchr(line, '#');
        if (comment)
            *comment = '\0';
        if (sscanf(line, "%15s", kind) != 1)
            continue;
        if (!strcmp(kind, "port") && sscanf(line, "%*s %i %i", &a, &b) == 2) {
            plain[a & 0xFFFF] = b;
        } else if (!strcmp(kind, "ec") && sscanf(line, "%*s %i %i %i", &a, &b, &c) == 3) {
            int pair = find(command_ports, 2, a);
            if (pair >= 0)
                ec_registers[pair][b & 0xFF] = c;
        } else if (!strcmp(kind, "bank") && sscanf(line, "%*s %i %i %i %i", &a, &b, &c, &d) == 4) {
            int pair = find(index_ports, 4, a);
            if (pair >= 0)
                set_banked(pair, b, c, d);
        } else if (!strcmp(kind, "msr") && sscanf(line, "%*s %i %lli", &a, &value) == 2) {
            set_msr(a, value);
        }
    }
    fclose(file);
}

static void port_write(unsigned port, unsigned char value)
{
    int pair;
    if (!loaded)
        load();
    port &= 0xFFFF;
    if ((pair = find(command_ports, 2, port)) >= 0)
        ec_selected[pair] = value;
    else if ((pair = find(data_ports, 2, port)) >= 0)
        ec_registers[pair][ec_selected[pair]] = value;
    else if ((pair = find(index_ports, 4, port)) >= 0)
        index_selected[pair] = value;
    else if ((pair = find(index_ports, 4, port - 1)) >= 0)
        set_banked(pair, bank_of[pair], index_selected[pair], value);
    else
        plain[port] = value;
}

static unsigned char port_read(unsigned port)
{
    int pair;
    if (!loaded)
        load();
    port &= 0xFFFF;
    if ((pair = find(command_ports, 2, port)) >= 0)
        return ec_selected[pair];
    if ((pair = find(data_ports, 2, port)) >= 0)
        return ec_registers[pair][ec_selected[pair]];
    if ((pair = find(index_ports, 4, port)) >= 0)
        return index_selected[pair];
    if ((pair = find(index_ports, 4, port - 1)) >= 0)
        return index_selected[pair] == BANK_SELECT ? bank_of[pair] : banked[pair][bank_of[pair]][index_selected[pair]];
    return plain[port];
}

/* XportIO */

int OnXportIO(void)
{
    load();
    return 1;
}

int OffXportIO(void)
{
    return 1;
}

void write_io_byte(short port, unsigned char data)
{
    port_write((unsigned short)port, data);
}

int read_io_byte(short port, unsigned char *data)
{
    *data = port_read((unsigned short)port);
    return 1;
}

int read_cpu_msr(short index, uint64_t *data)
{
    if (!loaded)
        load();
    for (int i = 0; i < msr_count; i++)
        if (msrs[i].number == (unsigned short)index) {
            *data = msrs[i].value;
            return 1;
        }
    *data = 0;
    return 0;
}

int write_cpu_msr(short index, int64_t *data)
{
    if (!loaded)
        load();
    set_msr((unsigned short)index, (uint64_t)*data);
    return 1;
}

/* InpOut32 */

unsigned int IsInpOutDriverOpen(void)
{
    load();
    return 1;
}

void Out32(short port, short data)
{
    port_write((unsigned short)port, (unsigned char)data);
}

unsigned char Inp32(short port)
{
    return port_read((unsigned short)port);
}
