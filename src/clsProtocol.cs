/*
 * Runs a send-and-wait exchange with units over one serial port. The constructor opens the port
 * from the settings file; callers then queue packets with PacketAdd and call Execute. A worker
 * thread sends each queued packet in order, waits up to RESPONSE_TIMEOUT seconds for a reply with
 * the same command number and ID, and reports progress through the events. Incoming bytes pass one
 * at a time through a framing state machine, fed by the DataReceived event or polled by the
 * worker, and each finished frame is queued as a clsPacket for the worker to match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace MultiReaderSystem
{
    internal class clsProtocol
    {
        private const int BUF_SIZE_RCV = 4096;

        public const byte CMD_HELLO = 0;
        public const byte CMD_RSET = 1;
        public const byte CMD_BUF_CLR = 0x10;
        public const byte CMD_BUF_GET = 0x11;
        public const byte CMD_DAT_SND = 0x12;   
        public const byte CMD_PAR_GET = 0x20;
        public const byte CMD_PAR_SET = 0x21;
        public const byte CMD_STA_GET = 0x22;
        public const byte CMD_STA_CLR = 0x23;
        public const byte CMD_MAP_SET = 0x30;
        public const byte CMD_MAP_GET = 0x31;

        public const byte CMD_OK = 0x00;
        public const byte CMD_BUF_NONE = 0x01;
        public const byte CMD_ERR_PARAM = 0x10;
        public const byte CMD_ERR_MEMORY = 0x11;
        public const byte CMD_ERR_SU_TMO = 0x12;
        public const byte CMD_ERR_MU_TMO = 0x80;

        /// <summary>
        /// The start, exit and command events are raised on the worker thread and invoked without a
        /// null check, so handlers must be attached before Execute.
        /// </summary>
        public delegate void StartHandler(object sender, EventArgs e);
        public delegate void ExitHandler(object sender, EventArgs e);
        public delegate void CommandBeginHandler(object sender, CommandBeginEventArgs e);
        public delegate void CommandEndHandler(object sender, CommandEndEventArgs e);

        public event StartHandler EvntStart;
        public event ExitHandler EvntExit;
        public event CommandBeginHandler EvntCommandBegin;
        public event CommandEndHandler EvntCommandEnd;

        private Thread _thread_proc;
        private SerialPort _com = new SerialPort();
        /// <summary>
        /// Callers fill _que_snd and the worker drains it; the receive handler fills _que_rcv and
        /// the worker drains it. Each queue is guarded by its semaphore, which acts as a
        /// mutual-exclusion lock because its count is one.
        /// </summary>
        private Queue<clsPacket> _que_snd = new Queue<clsPacket>();
        private Queue<clsPacket> _que_rcv = new Queue<clsPacket>();
        private Semaphore _sem_rcv = new Semaphore(1,1);
        private Semaphore _sem_snd = new Semaphore(1,1);

        public string COM { get { return _com.PortName; } }

        /// <summary>
        /// Set by Cancel or by an ErrStop failure, and checked by the worker between commands and
        /// while it waits for a reply.
        /// </summary>
        private bool _cancel;


        #region Construction
     
        /// <summary>
        /// Keeps showing the settings dialog over parent until the port opens, and _bfnOpen reads
        /// the settings file again on each try. Cancelling the dialog throws an exception with the
        /// message Cancel, so no object is returned.
        /// </summary>
        public clsProtocol(Form parent)
        {
            while (!_bfnOpen())
            {
                frmSystemSetting f = new frmSystemSetting(false);
                clsCommon.SetParentCenterPosition(parent, f);
                if (f.ShowDialog() == DialogResult.Cancel)
                {
                    throw new Exception("Cancel");
                }
            }

            // The handler is attached only after a port opens, because each failed _bfnOpen call
            // replaces _com with a new SerialPort.
            _com.DataReceived += new SerialDataReceivedEventHandler(_com_DataReceived);

        }

        /// <summary>
        /// Errors from Abort are swallowed, which includes the case where Execute never ran and
        /// _thread_proc is still null.
        /// </summary>
        public void Close()
        {
            try { _thread_proc.Abort(); }
            catch { }

            _com.DataReceived -= new SerialDataReceivedEventHandler(_com_DataReceived);
            _com.Close();
        }
        #endregion


        #region Request processing

        public void PacketAdd(clsPacket packet)
        {
            // The worker thread takes the same semaphore to dequeue and to clear.
            _sem_snd.WaitOne();
            _que_snd.Enqueue(packet);
            _sem_snd.Release();
        }

        /// <summary>
        /// Reopens the port if it was closed and starts a new worker for everything queued so far.
        /// This is the only place that clears a previous cancel.
        /// </summary>
        public void Execute()
        {
            _cancel = false;

            if (!_com.IsOpen) _com.Open();

            _thread_proc = new Thread(_tfnProtocol);
            _thread_proc.Start();
        }

        /// <summary>
        /// Takes effect at the worker's next check. The current reply wait ends, no CommandEnd
        /// event is raised for that packet, and the rest of the queue is cleared.
        /// </summary>
        public void Cancel()
        {
            _cancel = true;
        }

        /// <summary>
        /// Maximum is the number of packets queued when the worker started; Value is the 1-based
        /// position of the packet now being sent.
        /// </summary>
        public class CommandBeginEventArgs : EventArgs
        {
            public clsPacket SendPacket;

            public int Maximum;

            public int Value;

            public CommandBeginEventArgs(clsPacket snd, int maximum, int value)
            {
                SendPacket = snd;
                Maximum = maximum;
                Value = value;
            }
        }

        public class CommandEndEventArgs : EventArgs
        {
            public clsPacket SendPacket;

            /// <summary>
            /// Null when no matching reply arrived before the timeout.
            /// </summary>
            public clsPacket RecvPacket;

            public CommandEndEventArgs(clsPacket snd,clsPacket rcv)
            {
                SendPacket = snd;
                RecvPacket = rcv;
            }
        }

        private void _tfnProtocol()
        {
            clsPacket snd;
            clsPacket rcv;
            DateTime tm;
            int total = _que_snd.Count;
            int value = 0;

            EvntStart(this, new EventArgs());

            while ((_que_snd.Count > 0) && !_cancel)
            {
                tm = DateTime.Now;
                _sem_snd.WaitOne();
                snd = _que_snd.Dequeue();
                // Example: with 3 packets queued, the first dequeue leaves 2, so value is 1; the
                // last dequeue leaves 0, so value is 3.
                value = total - _que_snd.Count;
                _sem_snd.Release();

                EvntCommandBegin(this,new CommandBeginEventArgs(snd,total,value));

                // Drains stale bytes and clears pending replies before writing, so an answer to an
                // earlier command cannot be taken as this one's.
                // Read only when bytes wait: Mono's Read blocks on a count of 0.
                Byte[] b = new byte[_com.BytesToRead];
                if (b.Length > 0) _com.Read(b, 0, b.Length);
                _sem_rcv.WaitOne();
                _que_rcv.Clear();
                _sem_rcv.Release();

                _com.Write(snd.GetBytes, 0, snd.GetBytes.Length);

                rcv = null;
                // Polls every millisecond until a matching reply arrives, Cancel is called, or the
                // timeout passes. The timeout is measured from before the stale-byte drain.
                while (((DateTime.Now - tm).TotalSeconds<clsValues.RESPONSE_TIMEOUT) && !_cancel)
                {
                    // Mono never raises DataReceived, so waiting bytes are handed to it here.
                    if (_com.BytesToRead > 0) _com_DataReceived(_com, null);
                    if (_que_rcv.Count > 0)
                    {
                        _sem_rcv.WaitOne();
                        rcv = _que_rcv.Dequeue();
                        _sem_rcv.Release();

                        // Replies whose command number or ID differ are dropped and waiting goes
                        // on; if none match, rcv ends null, a timeout.
                        if (rcv.CMD_NO == snd.CMD_NO && rcv.ID == snd.ID)
                        {
                            break;
                        }
                        rcv = null;
                    }
                    Thread.Sleep(1);
                }

                // Skipped on cancel, so a command interrupted while waiting gets a CommandBegin
                // event but no CommandEnd event.
                if (!_cancel)
                {
                    EvntCommandEnd(this, new CommandEndEventArgs(snd, rcv));

                    // A timeout or a NAK status stops the run only when the sent packet was built
                    // with err_stop; otherwise the next packet is sent.
                    if (rcv == null || rcv.NAK)
                    {
                        if (snd.ErrStop)
                        {
                            _cancel = true;
                        }
                    }
                }
            }
            // Clears the packets not yet sent, so a later Execute does not resend them.
            if (_cancel)
            {
                _sem_snd.WaitOne();
                _que_snd.Clear();
                _sem_snd.Release();
            }

            EvntExit(this, new EventArgs());
            
        }
        #endregion

        #region Packet building

        /// <summary>
        /// The reassembly state lives in fields so a frame can span several reads. _bSTX is set
        /// after DLE STX, _bETX after DLE ETX, and _bEsc after a DLE whose next byte is still
        /// pending. _pos is the next free index in _rcv_buf.
        /// </summary>
        private byte[] _rcv_buf = new byte[BUF_SIZE_RCV];
        private bool _bSTX;
        private bool _bETX;
        private bool _bEsc;
        private int _pos;

        /// <summary>
        /// Doubles every DLE so the receiver can tell data from framing. The buffer is sized for
        /// the worst case, where every byte is DLE, and then trimmed. Example: 10 41 becomes 10 10
        /// 41.
        /// </summary>
        private byte[] _acfnAddEscapeCode(byte[] data)
        {
            byte[] tmp = new byte[data.Length * 2];
            int i= 0;

            foreach (byte b in data)
            {
                if (b == clsPacket.DLE)
                    tmp[i++] = clsPacket.DLE;
                tmp[i++] = b;
            }
            Array.Resize<byte>(ref tmp, i);

            return tmp;
        }

        /// <summary>
        /// Frames data as DLE STX, the data, DLE ETX and one checksum byte. The checksum is the sum
        /// modulo 256 of the data bytes as given, so doubled DLEs are counted. Example: data 01 02
        /// gives 10 02 01 02 10 03 03.
        /// </summary>
        private byte[] _acfnMakePacket(byte[] data)
        {
            byte bcc = 0;
            int size = data.Length;
            byte[] packet = new byte[size + 5];

            //STX
            packet[0] = clsPacket.DLE;
            packet[1] = clsPacket.STX;

            Array.Copy(data, 0, packet, 2, size);

            //ETX
            packet[size + 2] = clsPacket.DLE;
            packet[size + 3] = clsPacket.ETX;

            //BCC
            for (int i = 2; i < packet.Length - 3; i++)
                bcc += packet[i];
            packet[packet.Length - 1] = bcc;

            return packet;
        }

        public byte[] MakeCommand(byte no, bool bcast, UInt16 id, string dat)
        {
            // Builds the 5-byte body header in the layout clsPacket reads: flags, two ID bytes,
            // status 0 and the command number. The text dat follows as ASCII.
            byte[] kihon = new byte[5];

            byte[] data = Encoding.ASCII.GetBytes(dat);
            int length = data.Length;

            // The unit with MU_ID gets no pass flag, while any other ID sets INF_MU_PASS; bcast
            // also adds INF_BROADCAST.
            kihon[0] = id == clsValues.MU_ID ? (byte)0x00 : clsPacket.INF_MU_PASS;
            if(bcast)kihon[0] |= clsPacket.INF_BROADCAST;
            Array.Copy(BitConverter.GetBytes(id), 0, kihon, 1, 2);
            kihon[3] = 0;
            kihon[4] = no;

            if (length > 0)
            {
                Array.Resize<byte>(ref kihon, 5 + length);
                Array.Copy(data, 0, kihon, 5, length);
            }

            // Escaping also covers the header, because ID bytes can equal DLE.
            return _acfnMakePacket(_acfnAddEscapeCode(kihon));
        }

        /// <summary>
        /// Feeds one received byte into the framing state machine. It returns the whole frame, from
        /// DLE STX through the checksum, once a frame with a matching checksum completes, and null
        /// otherwise. Doubled DLEs are stored as both bytes, which matches what the sender summed.
        /// </summary>
        private byte[] _acfnGetPacket(byte c)
        {
            bool bAdd = false;

            if (!_bSTX)
            {
                if (!_bEsc)
                {
                    if (c == clsPacket.DLE)
                    {
                        _bEsc = true;
                        bAdd = true;
                    }
                }
                else
                {
                    _bEsc = false;
                    if (c == clsPacket.STX)
                    {
                        _bSTX = true;
                        bAdd = true;
                    }
                    else
                    {
                        // Outside a frame, DLE followed by anything but STX is discarded.
                        _pos = 0;
                    }
                }
            }

            else if (!_bETX)
            {
                if (!_bEsc)
                {
                    if (c == clsPacket.DLE)
                    {
                        _bEsc = true;
                    }
                    bAdd = true;
                }
                else
                {
                    _bEsc = false;

                    if (c == clsPacket.DLE)
                    {
                        bAdd = true;
                    }
                    else if (c == clsPacket.ETX)
                    {
                        _bETX = true;
                        bAdd = true;
                    }
                    else if (c == clsPacket.STX)
                    {
                        // DLE STX inside a frame restarts it: the buffer is reset to DLE, and STX
                        // is stored at index 1 below.
                        _rcv_buf[0] = clsPacket.DLE;
                        _pos = 1;
                        bAdd = true;
                    }
                    else
                    {
                        // Any other byte after DLE inside a frame drops the frame and waits for a
                        // new DLE STX.
                        _bSTX = false;
                        _pos = 0;
                    }
                }
            }
            else
            {
                // The byte after DLE ETX is the checksum. Indexes 2 through _pos-3 are the data
                // between DLE STX and DLE ETX, the same range _acfnMakePacket sums. A mismatch
                // drops the frame without any report.
                _bSTX = _bETX = false;
                byte bcc = 0;

                for (int i = 2; i <= _pos - 3; i++)
                {
                    bcc += _rcv_buf[i];
                }

                if (c == bcc && _pos < _rcv_buf.Length)
                {
                    _rcv_buf[_pos++] = c;
                    byte[] ret = new byte[_pos];
                    Array.Copy(_rcv_buf, ret, _pos);
                    _pos = 0;

                    return ret;
                }
                _pos = 0;
            }

            if (bAdd)
            {
                // A frame longer than BUF_SIZE_RCV bytes is dropped and the state reset, so
                // nothing is written past the buffer.
                if (_pos >= _rcv_buf.Length)
                {
                    _bSTX = _bETX = _bEsc = false;
                    _pos = 0;
                    return null;
                }
                _rcv_buf[_pos++] = c;
            }

            return null;
        }
        #endregion

        #region COM receive handler
        /// <summary>
        /// Runs on the SerialPort event thread, or on the worker while it waits for a reply; the
        /// lock keeps the two from touching the state fields above at once.
        /// </summary>
        private void _com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (_rcv_buf)
            {
                while (_com.BytesToRead > 0)
                {
                    byte[] ret = _acfnGetPacket((byte)_com.ReadByte());
                    if (ret != null)
                    {
                        _sem_rcv.WaitOne();
                        // Only the worker matches and consumes queued replies. Replies that arrive
                        // while no command is waiting are cleared before the next send.
                        _que_rcv.Enqueue(new clsPacket(ret));
                        _sem_rcv.Release();
                    }
                }
            }
       }
        #endregion

        /// <summary>
        /// Replaces _com with a fresh SerialPort on each try. The port name comes from the COM
        /// SETTING section of the settings file and the line settings from clsValues. Any failure
        /// while setting or opening returns false.
        /// </summary>
        private bool _bfnOpen()
        {
            _com = new SerialPort();

            try
            {
                _com.PortName   = clsIniFile.Read("COM SETTING","Com");
                _com.BaudRate   = clsValues.COM_BAUDRATE;
                _com.DataBits   = clsValues.COM_DATABITS;
                _com.StopBits   = clsValues.COM_STOPBITS;
                _com.Parity     = clsValues.COM_PARITY;
                _com.Handshake  = clsValues.COM_HANDSHAKE;

                _com.Open();
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
