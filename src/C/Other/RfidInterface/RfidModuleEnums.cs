/*
 * Enums for an RFID module: LED colour choices, single key or key group, key A or B with explicit
 * hexadecimal values, and read ranges.
 */
namespace LorveLio.C.Other.RfidInterface
{
    public enum LightColor
    {
        CloseLED = 0,
        RedLED = 1,
        GreenLED = 2,
        AllLED = 3
    }

    public enum UseKeyModeEnum
    {
        Key = 0, //密码
        KeyGroup = 1 //密码组
    }

    public enum KeyModeEnum
    {
        KeyA = 0x60,
        KeyB = 0x61
    }

    public enum ReadWriteTypeModeEnum
    {
        Read0To31 = 0,
        Read32TO38 = 1,
        ReadAll = 2
    }
}
