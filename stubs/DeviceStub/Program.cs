// Stand-in for the reader system behind the serial line: one MU (ID 0xFFFF, MU232) and the SUs
// named on the command line, answering the framed commands of clsProtocol on the device end of
// a pty pair (see ../device.sh). It keeps each unit's parameters, status counters, message
// buffer and the MU's device map, and answers from them.
//   DeviceStub.exe <device end> [<id>:<SU232|SUHID> ...] [<id>=<message> ...]
// IDs are hex (FFFF is the MU); a message is in escape notation, e.g. FFFF=\x02ABC\r.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStub
{
    class clsUnit
    {
        public string Type;
        public Dictionary<string, string> Params;
        public int CmdCount, ErrCount;
        public Queue<byte[]> Messages = new Queue<byte[]>();

        // Factory values, as the dialogs' "工場出荷値に戻す" buttons set them.
        static readonly Dictionary<string, string> _FACTORY = new Dictionary<string, string>
        {
            ["MU232"] = "spd:9600,d_len:8,s_bit:1,pty:0,flw:0,ena_cmd_prc:0,cmd_str:,ena_id:0,bgn_str:,end_str:," +
                        "ena_bzr_su:1,ena_bzr_pc:1,ena_bzr_pc_no:1,tm_pc_no:180,",
            ["SU232"] = "spd:9600,d_len:8,s_bit:1,pty:0,flw:0,ena_cmd_prc:0,tm_sep:10,cmd_str:,cmd_int:1," +
                        "ena_ful_snd:0,ena_buf_ow:0,ena_bzr_oth:1,ena_bzr_mu_no:0,ena_bzr_mu:1,tm_mu_no:180,",
            ["SUHID"] = "key_type:0,tm_sep:10,ena_buf_ow:0,ena_bzr_oth:1,",
        };

        public const int MSG_AREA_SIZE = 1024;

        public clsUnit(string type)
        {
            Type = type;
            Params = Program.Pairs(_FACTORY[type]);
        }

        public int UsedPercent { get { return Messages.Sum(m => m.Length) * 100 / MSG_AREA_SIZE; } }
    }

    static class Program
    {
        const byte DLE = 0x10, STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;
        const byte ERR_OK = 0x00, ERR_BUF_NONE = 0x01, ERR_PARAM = 0x10, ERR_SU_TMO = 0x12;
        const ushort MU_ID = 0xFFFF;

        static Dictionary<ushort, clsUnit> _units = new Dictionary<ushort, clsUnit>();
        static bool[] _map = new bool[32];

        public static Dictionary<string, string> Pairs(string text)
        {
            var dic = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(text, @"(?<key>[\w\.-]+):(?<value>[\w\\\.]*),"))
                dic[m.Groups["key"].Value] = m.Groups["value"].Value;
            return dic;
        }

        static string _strfnJoin(IEnumerable<KeyValuePair<string, string>> pairs)
        {
            return string.Concat(pairs.Select(p => p.Key + ":" + p.Value + ","));
        }

        static byte[] _acfnUnescapeArg(string text)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '\\' || i + 1 == text.Length) { bytes.Add((byte)text[i]); continue; }
                char c = text[++i];
                if (c == 'x') { bytes.Add(Convert.ToByte(text.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.Add((byte)(c == 'r' ? '\r' : c == 'n' ? '\n' : c == 't' ? '\t' : c == 'b' ? '\b' : c));
            }
            return bytes.ToArray();
        }

        static void Main(string[] args)
        {
            _units[MU_ID] = new clsUnit("MU232");
            foreach (string arg in args.Skip(1))
            {
                int eq = arg.IndexOf('=');
                if (eq > 0)
                    _units[Convert.ToUInt16(arg.Substring(0, eq), 16)].Messages.Enqueue(_acfnUnescapeArg(arg.Substring(eq + 1)));
                else
                    _units[Convert.ToUInt16(arg.Split(':')[0], 16)] = new clsUnit(arg.Split(':')[1]);
            }

            using (var line = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Console.WriteLine("ready");
                var frame = new List<byte>();
                bool dle = false, inFrame = false, bccNext = false;
                int b;
                // The pty goes away when socat stops, and the stand-in with it.
                while ((b = _ifnRead(line)) >= 0)
                {
                    if (bccNext)
                    {
                        // BCC: byte sum of the escaped data between DLE STX and DLE ETX.
                        bccNext = false;
                        if ((byte)frame.Sum(x => x) == b)
                        {
                            byte[] reply = _acfnAnswer(_acfnUnescape(frame));
                            if (reply != null) { output.Write(reply, 0, reply.Length); output.Flush(); }
                        }
                    }
                    else if (dle)
                    {
                        dle = false;
                        if (b == STX) { inFrame = true; frame.Clear(); }
                        else if (b == ETX && inFrame) { inFrame = false; bccNext = true; }
                        else if (b == DLE && inFrame) frame.AddRange(new[] { DLE, DLE });
                        else inFrame = false;
                    }
                    else if (b == DLE) dle = true;
                    else if (inFrame) frame.Add((byte)b);
                }
            }
        }

        static int _ifnRead(Stream line)
        {
            try { return line.ReadByte(); }
            catch (IOException) { return -1; }
        }

        static byte[] _acfnUnescape(List<byte> escaped)
        {
            var data = new List<byte>();
            for (int i = 0; i < escaped.Count; i++)
            {
                data.Add(escaped[i]);
                if (escaped[i] == DLE) i++;
            }
            return data.ToArray();
        }

        static byte[] _acfnFrame(byte[] data)
        {
            var escaped = new List<byte>();
            foreach (byte b in data)
            {
                if (b == DLE) escaped.Add(DLE);
                escaped.Add(b);
            }
            var packet = new List<byte> { DLE, STX };
            packet.AddRange(escaped);
            packet.AddRange(new byte[] { DLE, ETX, (byte)escaped.Sum(x => x) });
            return packet.ToArray();
        }

        static byte[] _acfnReply(ushort id, bool fromSu, byte cmd, byte err, byte[] para)
        {
            var data = new List<byte> { fromSu ? (byte)0x08 : (byte)0x10 };
            data.AddRange(BitConverter.GetBytes(id));
            data.AddRange(new[] { err == ERR_OK || err == ERR_BUF_NONE ? ACK : NAK, cmd, err });
            data.AddRange(para);
            return _acfnFrame(data.ToArray());
        }

        static byte[] _acfnAnswer(byte[] data)
        {
            if (data.Length < 5) return null;
            ushort id = BitConverter.ToUInt16(data, 1);
            byte cmd = data[4];
            var para = Encoding.ASCII.GetString(data, 5, data.Length - 5);
            clsUnit unit;

            // The MU answers for an SU that is not on the bus.
            if (!_units.TryGetValue(id, out unit))
                return _acfnReply(id, false, cmd, ERR_SU_TMO, new byte[0]);

            unit.CmdCount++;
            string text = null;
            byte err = ERR_OK;
            switch (cmd)
            {
                case 0:
                    text = string.Format("type:{0},version:1.00,term:0,msg_area:{1},msg_cnt:{2},",
                        unit.Type, unit.UsedPercent, unit.Messages.Count);
                    break;
                case 0x11:
                    if (unit.Messages.Count == 0) err = ERR_BUF_NONE;
                    else return _acfnReply(id, id != MU_ID, cmd, ERR_OK, unit.Messages.Dequeue());
                    break;
                case 32:
                    text = _strfnJoin(unit.Params);
                    break;
                case 33:
                    foreach (var p in Pairs(para)) unit.Params[p.Key] = p.Value;
                    break;
                case 34:
                    {
                        // The MU, given "id:XX,", reports that unit's counters.
                        string of;
                        clsUnit target = unit;
                        if (id == MU_ID && Pairs(para).TryGetValue("id", out of)
                            && !_units.TryGetValue(Convert.ToUInt16(of, 16), out target))
                        {
                            err = ERR_SU_TMO;
                            break;
                        }
                        text = string.Format("cmd_cnt:{0},err_cnt:{1},", target.CmdCount, target.ErrCount);
                    }
                    break;
                case 1:
                case 35:
                    // A restarted or cleared unit counts from zero.
                    unit.CmdCount = unit.ErrCount = 0;
                    break;
                case 48:
                case 49:
                    if (id != MU_ID) { err = ERR_PARAM; break; }
                    if (cmd == 48)
                    {
                        _map = new bool[32];
                        foreach (var p in Pairs(para))
                        {
                            int n;
                            if (p.Key.StartsWith("ID") && int.TryParse(p.Key.Substring(2), out n) && n < 32)
                                _map[n] = p.Value == "1";
                        }
                    }
                    text = string.Concat(Enumerable.Range(0, 32).Where(n => _map[n]).Select(n => n + ":1,"));
                    break;
                default:
                    err = ERR_PARAM;
                    break;
            }
            if (err != ERR_OK && err != ERR_BUF_NONE) unit.ErrCount++;
            return _acfnReply(id, id != MU_ID, cmd, err, Encoding.ASCII.GetBytes(text ?? ""));
        }
    }
}
