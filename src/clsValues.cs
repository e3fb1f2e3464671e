/*
 * Holds shared constants: how long the splash screen is shown, the serial port settings (19200
 * baud, 8 data bits, one stop bit, odd parity, no handshake) and the limits on unit IDs.
 */
using System.IO.Ports;

namespace MultiReaderSystem
{
    internal static class clsValues
    {
        /* :共通 */
        public const int SPLASH_INTERVAL = 2;
        /* :通信共通 */
        /* ポート設定 */
        public const int COM_BAUDRATE      = 19200;        /* ボーレート */
        public const int COM_DATABITS      = 8;            /* データビット */
        public const StopBits COM_STOPBITS = StopBits.One; /* ストップビット：１ */
        public const Parity COM_PARITY     = Parity.Odd;   /* パリティー：奇数 */
        public const Handshake COM_HANDSHAKE = Handshake.None;
        public const int RESPONSE_TIMEOUT = 3;
        /* DEVICE INFO		*/
        public static ushort MAX_SU_ID = 31;
        /// <summary>
        /// Set once when the type is initialised, giving 31 + 1 = 32. It only works because
        /// MAX_SU_ID is declared above it, and it does not follow later changes to MAX_SU_ID.
        /// </summary>
        public static ushort MAX_SU_CNT = (ushort)((clsValues.MAX_SU_ID) + 1);
        public static ushort MU_ID = 0xFFFF;
    }
}
