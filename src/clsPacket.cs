/*
 * Wraps one framed packet. The constructor keeps the raw bytes and strips the DLE framing and
 * escapes to get the body, and the read-only properties decode fixed offsets of that body. Byte 0
 * holds flag bits, bytes 1 and 2 the unit ID, byte 3 a status and byte 4 the command number. After
 * that, a command carries parameters from 5, while a reply carries an error code at 5 and
 * parameters from 6. The return flags in byte 0 choose which layout Params, ERR and PARA_ToString
 * use.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;

namespace MultiReaderSystem
{
    internal class clsPacket
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte DLE = 0x10;
        public const byte ESC = 0x10;

        private const byte _ACK = 0x06;
        private const byte _NAK = 0x15;

        public const int _OFFSET_INF = 0;

        public const int _OFFSET_ID = 1;

        public const int _OFFSET_STAT = 3;

        public const int _OFFSET_CMD = 4;
        public const int _OFFSET_CMD_NO = _OFFSET_CMD;
        public const int _OFFSET_CMD_PARA = _OFFSET_CMD + 1;

        public const int _OFFSET_RET_ERR = _OFFSET_CMD + 1;
        public const int _OFFSET_RET_PARA = _OFFSET_CMD + 2;

        public const byte INF_MU_PASS = 0x80;
        public const byte INF_SU_PASS = 0x40;
        public const byte INF_BROADCAST = 0x20;
        public const byte INF_MU_RET = 0x10;
        public const byte INF_SU_RET = 0x08;

        /// <summary>
        /// _packet is the frame exactly as given, still escaped and with its checksum. _data is the
        /// unescaped body between DLE STX and DLE ETX, and every decoding property reads from it.
        /// </summary>
        private byte[] _packet;
        private byte[] _data;
        private bool _err_stop;

        #region Construction

        /// <summary>
        /// Copies the frame so that later changes to the caller's array do not alter it, then
        /// throws when the framing cannot be parsed. err_stop is only stored here; the sending
        /// worker reads it back through ErrStop.
        /// </summary>
        public clsPacket(byte[] packet, bool err_stop = false)
        {
            _err_stop = err_stop;
            _packet = new byte[packet.Length];
            Array.Copy(packet, _packet, packet.Length);

            if (!_bfnTrimDataPart(_packet, out _data))
            {
                throw new System.Exception();
            }
        }

        public clsPacket Clone()
        {
            if (this == null)
                return null;

            // MemberwiseClone is shallow, so the clone shares the same _packet and _data arrays.
            return (clsPacket)base.MemberwiseClone();
        }
        #endregion
        #region Properties

        public byte[] GetBytes { get { return _packet; } }

        public bool ErrStop { get { return _err_stop; } }

        public bool MuPass { get { return (_data[_OFFSET_INF] & INF_MU_PASS) == INF_MU_PASS; } }

        public bool SuPass { get { return (_data[_OFFSET_INF] & INF_SU_PASS) == INF_SU_PASS; } }

        public bool Broadcast { get { return (_data[_OFFSET_INF] & INF_BROADCAST) == INF_BROADCAST; } }

        public bool MuReturn { get { return (_data[_OFFSET_INF] & INF_MU_RET) == INF_MU_RET; } }

        public bool SuReturn { get { return (_data[_OFFSET_INF] & INF_SU_RET) == INF_SU_RET; } }

        /// <summary>
        /// A packet is a reply when either return flag is set in byte 0 and a command otherwise, so
        /// Command and Return are always opposite.
        /// </summary>
        public bool Command { get { return !MuReturn && !SuReturn; } }

        public bool Return { get { return MuReturn || SuReturn; } }

        /// <summary>
        /// BitConverter reads the two bytes in machine byte order, the same order MakeCommand
        /// writes them with BitConverter.GetBytes.
        /// </summary>
        public UInt16 ID { get { return BitConverter.ToUInt16(_data, _OFFSET_ID); } }

        public bool MU { get { return ID == clsValues.MU_ID; } }

        public Byte STAT { get { return _data[_OFFSET_STAT]; } }

        public bool ACK { get { return _data[_OFFSET_STAT] == _ACK; } }

        public bool NAK { get { return _data[_OFFSET_STAT] == _NAK; } }

        public byte CMD_NO { get { return _data[_OFFSET_CMD_NO]; } }

        public byte[] Params
        {
            get
            {
                // Example: an 8-byte command body gives 3 parameter bytes from offset 5, while an
                // 8-byte reply body gives 2 bytes from offset 6, skipping the error byte.
                int length = Command ? _data.Length - _OFFSET_CMD_PARA : _data.Length - _OFFSET_RET_PARA;
                byte[] ary = new byte[length];

                if (Command)
                {
                    Array.Copy(_data, _OFFSET_CMD_PARA, ary, 0, length);
                }
                else
                {
                    Array.Copy(_data, _OFFSET_RET_PARA, ary, 0, length);
                }

                return ary;
            }
        }

        public byte ERR
        {
            get
            {
                // Commands have no error byte, so 0 is returned for them, the same value as
                // CMD_OK.
                if (!Return) return 0;

                return _data[_OFFSET_RET_ERR];
            }
        }

        public string PARA_ToString
        {
            get
            {
                int offset = 0;

                offset = Command ? _OFFSET_CMD_PARA : _OFFSET_RET_PARA;

                if (_data.Length <= offset) return "";

                return Encoding.ASCII.GetString(_data, offset, _data.Length - offset);
            }
        }

        public Dictionary<string, string> Values
        {
            get
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // Matches key:value pairs in the ASCII parameters, each pair ending in a comma.
                // Example: ver:1.2,id:3, gives ver mapped to 1.2 and id mapped to 3. A pair
                // without its trailing comma is skipped, and a repeated key makes Dictionary.Add
                // throw.
                Regex reg = new Regex(@"(?<key>[\w\.-]+):(?<value>[\w\\\.]*),");
                MatchCollection mc = reg.Matches(PARA_ToString);

                foreach (Match m in mc)
                {
                    dic.Add(m.Groups["key"].Value, m.Groups["value"].Value);
                }

                return dic;
            }
        }
        #endregion

        #region Packet methods

        /// <summary>
        /// Walks the frame once. DLE followed by STX is dropped, and a doubled DLE yields one DLE
        /// byte. DLE followed by ETX trims data to the bytes gathered and returns true, so the
        /// checksum after ETX is neither copied nor checked. DLE before any other byte, or input
        /// that ends before DLE ETX, returns false. Example: 10 02 80 10 10 05 10 03 gives the body
        /// 80 10 05.
        /// </summary>
        private bool _bfnTrimDataPart(byte[] packet, out byte[] data)
        {
            bool bDLE = false;
            data = new byte[packet.Length];
            byte t;

            int j = 0;
            for (int i = 0; i < packet.Length; i++)
            {
                t = packet[i];

                if (!bDLE)
                {
                    if (t == DLE) bDLE = true;
                    else data[j++] = t;
                }
                else
                {
                    switch (t)
                    {
                        case STX:
                            bDLE = false;
                            break;
                        case ETX:
                            Array.Resize<byte>(ref data, j);
                            return true;
                        case DLE:
                            data[j++] = t;
                            bDLE = false;
                            break;
                        default:
                            return false;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
