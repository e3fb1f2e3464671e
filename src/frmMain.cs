/*
 * Main window that sends commands to an MU and its SUs through a clsProtocol instance and shows
 * what they report. Each menu handler queues command packets with _proc.PacketAdd, then
 * _vfnProtocolExecute disables the main menu and starts _proc.Execute. The protocol's start,
 * command begin, command end and exit events are passed to the UI thread with BeginInvoke. The
 * command-end handler stores reply data in _mu, _sus and _map, may open a settings dialog that
 * queues a further run, and redraws the device lists. The exit handler re-enables the menu. The
 * _bulk_* fields carry parameter replies from several SUs across separate command-end events until
 * the last one arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MultiReaderSystem
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Signatures used with BeginInvoke to move each protocol event onto the form's UI thread,
        /// with the event data passed as an object array.
        /// </summary>
        private delegate void _delEventStart();
        private delegate void _delEventExit();
        private delegate void _delEventCommandEnd( clsPacket SendPacket, clsPacket RecvPacket );
        private delegate void _delEventCommandStatus( clsPacket SendPacket, int Maximum, int Value );

        /// <summary>
        /// Splash display time; _vfnReadIniFile replaces it with "Splash interval" from the APL
        /// section when that key is present.
        /// </summary>
        private int _splash_interval = clsValues.SPLASH_INTERVAL;
        /// <summary>
        /// Highest SU id that device search probes and that selection loops walk; "Max ID" in the
        /// ini overrides it. Those loops index lvwSUs items and _sus directly, so it has to stay
        /// below MAX_SU_CNT.
        /// </summary>
        private UInt16 _max_su_id = clsValues.MAX_SU_ID;
        private clsProtocol _proc;
        /// <summary>
        /// Replaced with a fresh, not-yet-detected instance by _vfnDevicesInit and by
        /// _vfnClearDevices before each device search.
        /// </summary>
        private clsDevice _mu = new clsDevice( true );
        /// <summary>
        /// Slots stay null until _vfnDevicesInit fills every one. The array index is the SU id, and
        /// it matches the item index in lvwSUs.
        /// </summary>
        private clsDevice[] _sus = new clsDevice[ clsValues.MAX_SU_CNT ];
        /// <summary>
        /// Per-SU flag rebuilt from each MAP_GET or MAP_SET reply and passed to GetImageName so the
        /// icon can show mapped SUs.
        /// </summary>
        private bool[] _map = new bool[ clsValues.MAX_SU_CNT ];
        /// <summary>
        /// Function name shown on the progress bar and used as the caption of the completion
        /// message.
        /// </summary>
        string _proc_title = "";
        /// <summary>
        /// Read by _vfnEventExit to decide whether to show the completion box; a missing reply sets
        /// it back to false during a run.
        /// </summary>
        bool _complete_msg;
        /// <summary>
        /// False while a protocol run is in progress. The handlers that check it return at once, so
        /// no second run is started from the menus.
        /// </summary>
        bool _mmi_control = true;
        /// <summary>
        /// Bulk parameter state for SUs. _bulk_get counts PAR_GET replies received, _bulk_su holds
        /// the selected SU ids, and _bulk_param holds their merged parameters. All three are reset
        /// in mnuSusParameterWrite_Click before any request is queued.
        /// </summary>
        int _bulk_get;
        Dictionary<string, string> _bulk_param;
        List<int> _bulk_su;
        /// <summary>
        /// Turned on only for device search and cleared again in _vfnEventExit.
        /// </summary>
        bool _move_cursol = false;    //コマンド応答毎にカーソルを移動するか
        /// <summary>
        /// Set from the APL "Debug" ini key. It controls the debug menu items and the debug group
        /// of raw values in the status list.
        /// </summary>
        bool _debug_mode;


        /// <summary>
        /// 初期化処理
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // Hands imgList to clsDevice. _vfnDeviceListViewInit later gives the same list to both
            // list views, so the keys returned by GetImageName resolve against it.
            clsDevice.SetImageList( this.imgList );

            // This first read has to come before _vfnShowDebugTools and _vfnShowSplash, because
            // the debug flag, splash interval and window bounds they use are set here.
            _vfnReadIniFile();
            _vfnShowDebugTools();
            _vfnShowSplash();

            // _proc must exist before lblCom reads its COM value and before any menu handler
            // queues packets.
            this._vfnProtocolInit();
            this._vfnReadIniFile();
            // Builds the device objects and the list items. The list items must exist before any
            // event handler selects items by index.
            this._vfnDevicesInit();
            lblCom.Text = _proc.COM;
        }

        /// <summary>
        /// フォームクローズ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the protocol first, then saves the current window bounds so that the next
            // start-up can restore them.
            _proc.Close();
            _vfnWriteIniFile();
        }

        /// <summary>
        /// システム設定実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSystemSetting_Click(object sender, EventArgs e)
        {
            // Ignored while a protocol run is in progress.
            if (!_mmi_control)
            {
                return;
            }

            frmSystemSetting form = new frmSystemSetting(true);

            clsCommon.SetParentCenterPosition(this, form);

            // Closing here also raises frmMain_FormClosed, which closes the protocol and saves the
            // window bounds.
            if (form.ShowDialog() != DialogResult.Cancel)
            {
                //メインフォームを閉じる
                this.Close();
            }
        }

        /// <summary>
        /// デバイス検出実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDeviceSearch_Click(object sender, EventArgs e)
        {
            if (!_mmi_control)
            {
                return;
            }

            // Makes each command-begin event select the device currently being addressed, so the
            // scan can be followed on screen.
            _move_cursol = true;
            // Resets every device to not detected before the scan. Any device that does not answer
            // HELLO therefore stays absent.
            this._vfnClearDevices();

            //MUに初期化を促す
            _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_HELLO, false, clsValues.MU_ID, ""), true));
            //SUに初期化を促す
            for (ushort i = 0; i <= _max_su_id; i++)
            {
                // Probes every id from 0 to _max_su_id. Empty ids simply time out, and
                // _vfnEventCommandEnd stays silent for a HELLO without a reply.
                _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_HELLO, false, i, ""), false));
            }
            //デバイスマップの取得を促す
            _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_MAP_GET, false, clsValues.MU_ID, ""), false));
            // Passes false, so the completion box is not shown at the end.
            this._vfnProtocolExecute(mnuDeviceSearch.Text, false);
        }

        /// <summary>
        /// デバイスマップ設定実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDeviceMapSet_Click(object sender, EventArgs e)
        {
            if (!_mmi_control)
            {
                return;
            }
            // Map setting needs a detected MU. The SU list sent is built from local Exist flags
            // only.
            if (!_bfnCheckMuExist())
            {
                return;
            }

            // Lists every detected SU up to clsValues.MAX_SU_ID. For example, SUs 0 and 3 present
            // give "ID0:1,ID3:1,".
            string wari_vals = "";
            for (UInt16 i = 0; i <= clsValues.MAX_SU_ID; i++)
            {
                if (_sus[i].Exist)
                {
                    wari_vals += string.Format("ID{0}:1,", i.ToString());
                }
            }

            // The reply to this command is handled like MAP_GET and rebuilds _map from the ids the
            // MU returns.
            this._proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_MAP_SET, false, clsValues.MU_ID, wari_vals), false));
            this._vfnProtocolExecute(mnuDeviceMapSet.Text, false);

        }

        /// <summary>
        /// 終了実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //---MUメニュー---

        /// <summary>
        /// MUパラメータ設定実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMuParameterWrite_Click(object sender, EventArgs e)
        {
            if (!_mmi_control)
            {
                return;
            }
            if (!_bfnCheckMuExist())
            {
                return;
            }

            // Only the read is sent here. When the reply's device type is MU232,
            // _vfnEventCommandEnd opens the settings dialog and queues PAR_SET.
            _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_PAR_GET, false, clsValues.MU_ID, ""), false));
            this._vfnProtocolExecute(mnuMuParameterSet.Text, false);

        }

        /// <summary>
        /// MU再起動実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMuReset_Click(object sender, EventArgs e)
        {
            if (!_mmi_control)
            {
                return;
            }
            if (!_bfnCheckMuExist())
            {
                return;
            }

            // Sent as a single packet. Status and icons are refreshed when its command-end event
            // arrives.
            _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_RSET, false, clsValues.MU_ID, ""), false));
            this._vfnProtocolExecute(mnuMuReset.Text, false);
        }

        /// <summary>
        /// MUステータス取得実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMuStatusGet_Click(object sender, EventArgs e)
        {
            // The MU id goes into the request as four hex digits under "id". _vfnEventCommandEnd
            // parses it back with base 16 to decide where to store the reply.
            string wari_vals = string.Format("id:{0},", clsValues.MU_ID.ToString("X4"));
            _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_STA_GET, false, clsValues.MU_ID, wari_vals), false));
            _vfnProtocolExecute(mnuMuStatusGet.Text, false);
        }

        /// <summary>
        /// MUステータスクリア実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMuStatusClear_Click(object sender, EventArgs e)
        {
            // Queues a single status-clear command for the MU and runs it without the completion
            // box.
            _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_STA_CLR, false, clsValues.MU_ID, ""), false));
            _vfnProtocolExecute(mnuMuStatusClear.Text, false);
        }

        /// <summary>
        /// MUメッセージ取得実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMuMessageGet_Click(object sender, EventArgs e)
        {
            // The reply opens frmMsgRcv only when its error code is CMD_OK.
            _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_BUF_GET, false, clsValues.MU_ID, ""), false));
            _vfnProtocolExecute(mnuMuMessageGet.Text, false);
        }

        //---SUメニュー---

        /// <summary>
        /// SUパラメータ設定実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSusParameterWrite_Click(object sender, EventArgs e)
        {
            if (!_mmi_control)
            {
                return;
            }
            if (!_bfnCheckMuExist())
            {
                return;
            }
            // Requires focus on lvwSUs and a selection of detected SUs that share one type,
            // because a single dialog edits all of them.
            if (!_bfnCheckSusBulkSelect(true))
            {
                return;
            }

            // Bulk state is reset before queueing. The reply handler compares the growing
            // _bulk_get with _bulk_su.Count and opens the dialog once, after the last reply.
            _bulk_param = new Dictionary<string,string>();
            _bulk_su = new List<int>();
            _bulk_get = 0;
            foreach ( ListViewItem i in lvwSUs.SelectedItems )
            {
                // Item index equals SU id because _vfnDeviceListViewInit adds the items in id
                // order. For example, selecting 02 and 05 queues two reads, and the dialog opens
                // when _bulk_get reaches 2.
                _bulk_su.Add(i.Index);
                _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_PAR_GET, false, (ushort)i.Index, ""), false));
            }
            this._vfnProtocolExecute(mnuSusParameterSet.Text, false);

        }

        /// <summary>
        /// SU削除実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSusRemoveDevices_Click(object sender, EventArgs e)
        {
            if (!_mmi_control)
            {
                return;
            }
            if (!_bfnCheckSusSelect(true))
            {
                return;
            }

            // Only the local Exist flag is cleared and no command is sent. The next device search
            // can mark the SU as present again.
            for (UInt16 i = 0; i <= _max_su_id; i++)
            {
                if ( lvwSUs.Items[i].Selected )
                {
                    _sus[i].Exist = false;
                }
            }
            // Redraws the icons, then refreshes the status panel and menu state for the current
            // selection.
            this._vfnDeviceRedraw();
            this._vfnSelectDevice(false);
        }

        /// <summary>
        /// SU再起動実行処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSusReset_Click(object sender, EventArgs e)
        {
            if (!_mmi_control)
            {
                return;
            }
            if (!_bfnCheckMuExist())
            {
                return;
            }

            // One reset is queued per selected SU, in selection order. With nothing selected, no
            // packet is queued.
            foreach ( ListViewItem i in lvwSUs.SelectedItems )
            {
                _proc.PacketAdd( new clsPacket( _proc.MakeCommand( clsProtocol.CMD_RSET, false, (ushort)i.Index, "" ), false ) );
            }
            this._vfnProtocolExecute( mnuSusReset.Text, false );
        }

        /// <summary>
        /// SUをステータス取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSusStatusGet_Click(object sender, EventArgs e)
        {
            string wari_vals;
            foreach (ListViewItem i in lvwSUs.SelectedItems)
            {
                // Queues two requests per SU. The first goes to the MU with the SU id as two hex
                // digits, for example "id:0A,", and its reply is stored on _sus[10]. The second
                // goes to the SU itself.
                wari_vals = string.Format("id:{0},", i.Index.ToString("X2"));
                _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_STA_GET, false, clsValues.MU_ID, wari_vals), false));
                _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_STA_GET, false, (ushort)i.Index, ""), false));
            }
            _vfnProtocolExecute(mnuMuStatusGet.Text, false);
        }

        private void mnuSusStatusClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem i in lvwSUs.SelectedItems)
            {
                // Queues one status clear for each selected SU.
                _proc.PacketAdd(new clsPacket(_proc.MakeCommand(clsProtocol.CMD_STA_CLR, false, (ushort)i.Index, ""), false));
            }
            _vfnProtocolExecute(mnuSusStatusClear.Text, false);
        }

        //---ヘルプメニュー---

        /// <summary>
        /// バージョン情報表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // Non-splash mode; _vfnShowSplash uses the same form in splash mode with the interval
            // from the ini.
            frmAbout form = new frmAbout(false, 0);
            form.ShowDialog();
        }

        /// <summary>
        /// MU選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwMU_Enter(object sender, EventArgs e)
        {
            // The MU menu is enabled only while the MU list has focus. _vfnSelectDevice also
            // switches it as the selection changes.
            mnuMu.Enabled = true;
        }

        private void lvwMU_Leave(object sender, EventArgs e)
        {
            mnuMu.Enabled = false;
       }

        private void lvwMU_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Any change in MU selection refreshes the status list and menu state.
            this._vfnSelectDevice(true);
        }

        private void lvwMU_DoubleClick(object sender, EventArgs e)
        {
            // Double-click runs the same path as the MU parameter menu item, including its guards.
            this.mnuMuParameterWrite_Click(sender, e);
        }

        /// <summary>
        /// MUコンテキストメニュー表示判定処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmuMu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The MU context menu opens only when exactly one MU item is selected.
            e.Cancel = (lvwMU.SelectedItems.Count != 1);
        }

        /// <summary>
        /// SU選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwSUs_Enter(object sender, EventArgs e)
        {
            // The SUs menu is enabled only while the SU list has focus.
            mnuSus.Enabled = true;
        }

        private void lvwSUs_Leave(object sender, EventArgs e)
        {
            mnuSus.Enabled = false;
        }

        private void lvwSUs_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Any change in SU selection refreshes the status list and menu state.
            this._vfnSelectDevice(false);
        }

        private void lvwSUs_DoubleClick(object sender, EventArgs e)
        {
            // Double-click runs the same path as the SU parameter menu item, including its guards.
            this.mnuSusParameterWrite_Click(sender, e);
        }

        /// <summary>
        /// SUコンテキストメニュー表示判定処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmuSu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The SU context menu opens with one or more items selected.
            e.Cancel = (lvwSUs.SelectedItems.Count == 0);
        }

        /// <summary>
        /// ステータスバーボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_ButtonClick(object sender, EventArgs e)
        {
            // The designer also wires pnlStatus.Click to this handler, so clicking the status
            // strip cancels as well.
            _proc.Cancel();
        }

        private void _proc_EventStart( object sender, EventArgs e )
        {
            // BeginInvoke queues the update to the form's thread and returns without waiting, so
            // the handler works whichever thread raises the event.
            BeginInvoke( new _delEventStart( this._vfnEventStart ) );
        }

        private void _vfnEventStart()
        {
            // _proc_title was set by _vfnProtocolExecute before Execute was called.
            pbarStatus.Text = _proc_title;
            pbarStatus.Visible = true;
            btnCancel.Visible = true;
        }

        private void _proc_EventExit( object sender, EventArgs e )
        {
            BeginInvoke( new _delEventExit( this._vfnEventExit ) );
        }
        
        private void _vfnEventExit()
        {
            // Hides the progress UI and resets its range so that the next run starts from empty.
            btnCancel.Visible = false;
            pbarStatus.Visible = false;
            pbarStatus.Value = 0;
            pbarStatus.Maximum = 0;
            _move_cursol = false;

            if ( _complete_msg )
            {
                MessageBox.Show( "完了しました。", _proc_title, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
            // This is the only place that turns the menu and _mmi_control back on after
            // _vfnProtocolExecute turned them off.
            this._vfnMmiControls( true );
        }
        
        private void _proc_EventCommandBegin( object sender, clsProtocol.CommandBeginEventArgs e )
        {
            this.BeginInvoke( new _delEventCommandStatus( this._vfnEventCommandBegin ),
                new object[] { e.SendPacket, e.Maximum, e.Value } );
        }

        private void _vfnEventCommandBegin( clsPacket snd, int Maximum, int Value )
        {
            // Selection follows the command only during device search.
            if (_move_cursol)
            {
                if (snd.MU)
                {
                    this.lvwMU.Items[0].Selected = true;
                    this.lvwMU.Focus();
                }
                else
                {
                    lvwSUs.Focus();
                    // Clears selection on every id up to _max_su_id so that only the addressed SU
                    // stays selected.
                    for (ushort i = 0; i <= _max_su_id; i++)
                    {
                        lvwSUs.Items[i].Selected = false;
                    }
                    lvwSUs.Items[snd.ID].Selected = true;
                }
            }
            // Maximum and Value come from the protocol event, so the bar shows the position within
            // the queued packets.
            pbarStatus.Maximum = Maximum;
            pbarStatus.Value = Value;
        }

        private void _proc_EventCommandEnd( object sender, clsProtocol.CommandEndEventArgs e )
        {
            this.BeginInvoke( new _delEventCommandEnd( this._vfnEventCommandEnd ),
                new object[] { e.SendPacket, e.RecvPacket } );
        }

        private void _vfnEventCommandEnd( clsPacket snd, clsPacket rcv )
        {
            // A response with snd.MU set is attributed to the MU even when its ID differs; only
            // the CMD_STA_GET branch below reroutes MU replies by the id the packet carried.
            clsDevice target = snd.MU ? _mu : _sus[snd.ID];

            //応答エラーの場合
            if ( rcv == null )
            {
                // With no reply, a broadcast counts as OK and any other command records
                // CMD_ERR_MU_TMO on the device.
                target.LastError = snd.Broadcast ? clsProtocol.CMD_OK : clsProtocol.CMD_ERR_MU_TMO;
                // A HELLO without a reply raises no message, because device search probes ids that
                // may be empty.
                if ( !snd.Broadcast && snd.CMD_NO != clsProtocol.CMD_HELLO )
                {
                    // Builds the device label, "MU" or "SU" plus the id as two hex digits, for
                    // example "SU0A" for id 10.
                    string device_name = snd.MU ? "MU" : "SU" + snd.ID.ToString( "X2" );
                    string msg = string.Format( "コマンド応答がありません。\r\n{0}:Command{1}", device_name, snd.CMD_NO.ToString( "X2" ) );
                    // Suppresses the completion box at the end of this run.
                    _complete_msg = false;
                    MessageBox.Show( msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop );
                }
            }
            //応答を受信した場合
            else
            {
                target.LastError = rcv.ERR;
            }

            //解析処理
            if (rcv != null && rcv.ACK )
            {
                Dictionary<string, string> vals = rcv.Values;
                switch ( rcv.CMD_NO )
                {
                    //機器状態取得
                    case clsProtocol.CMD_HELLO:
                        // The reply has to contain type, version, term, msg_area and msg_cnt. The
                        // two counts must also parse as byte values.
                        target.Exist = true;
                        target.Type = vals["type"];
                        target.Version = vals["version"];
                        target.Term = vals["term"] == "1";
                        target.MessagesBytes = byte.Parse( vals["msg_area"] );
                        target.MessageCount = byte.Parse( vals["msg_cnt"] );
                        break;

                    //デバイスマップ取得・設定
                    case clsProtocol.CMD_MAP_GET:
                    case clsProtocol.CMD_MAP_SET:
                        // Clears ids 0 to MAX_SU_ID first, so an id missing from the reply reads
                        // as not mapped. For example, a reply {"3":"1"} leaves only _map[3] true.
                        for ( int i = 0; i < clsValues.MAX_SU_ID + 1; i++ )
                        {
                            _map[i] = false;
                        }
                        foreach ( KeyValuePair<string, string> v in vals )
                        {
                            // Reply keys have to parse as integer SU ids.
                            _map[int.Parse( v.Key )] = ( v.Value == "1" );
                        }
                        break;

                    //モジュールパラメータ取得
                    case clsProtocol.CMD_PAR_GET:
                        // Dispatch uses the Type recorded from the device's earlier HELLO reply.
                        switch (target.Type)
                        {
                            //MUパラメータ設定
                            case "MU232":
                                frmSettingMU232 muform = new frmSettingMU232(rcv.Values);
                                if ( muform.ShowDialog() == DialogResult.Cancel )
                                {
                                    // Cancelling returns before the selection and redraw block at
                                    // the end of this method.
                                    return;
                                }
                                // Queues a new run from inside the command-end handler, using the
                                // values the dialog returns.
                                this._proc.PacketAdd( new clsPacket( this._proc.MakeCommand( clsProtocol.CMD_PAR_SET, false, clsValues.MU_ID, muform.Values ), false ) );
                                this._vfnProtocolExecute( this.mnuMuParameterSet.Text, false );
                                break;
                            //SUパラメータ設定
                            case "SU232":
                                // Merges this reply into _bulk_param. The dialog opens only once
                                // the count reaches the number of SUs queued by
                                // mnuSusParameterWrite_Click.
                                this._vfnBulkParamSet(rcv.Values);
                                if (++_bulk_get == _bulk_su.Count)
                                {
                                    frmSettingSU232 form = new frmSettingSU232(_bulk_su, _bulk_param);
                                    if (form.ShowDialog() == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                    foreach (int id in _bulk_su)
                                    {
                                        // Every selected SU receives the same value string from
                                        // the dialog.
                                        this._proc.PacketAdd(new clsPacket(this._proc.MakeCommand(clsProtocol.CMD_PAR_SET, false, (ushort)id, form.Values), false));
                                    }
                                    this._vfnProtocolExecute(this.mnuSusParameterSet.Text, false);
                                }
                                break;
                            //SUHIDパラメータ設定
                            case "SUHID":
                                // Same bulk flow as SU232, opening the SUHID dialog instead.
                                this._vfnBulkParamSet(rcv.Values);
                                if (++_bulk_get == _bulk_su.Count)
                                {
                                    frmSettingSUHID formHid = new frmSettingSUHID(_bulk_su, _bulk_param);
                                    if (formHid.ShowDialog() == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                    foreach (int id in _bulk_su)
                                    {
                                        this._proc.PacketAdd(new clsPacket(this._proc.MakeCommand(clsProtocol.CMD_PAR_SET, false, (ushort)id, formHid.Values), false));
                                    }
                                    this._vfnProtocolExecute(this.mnuSusParameterSet.Text, false);
                                }
                                break;
                        }
                        break;

                    //モジュールステータス取得
                    case clsProtocol.CMD_STA_GET:
                        if (snd.MU)
                        {
                            try
                            {
                                // Parses the id that the status-get handler wrote as hex. For
                                // example, "0A" gives 10, so the MU's reply is stored on _sus[10].
                                UInt16 id = Convert.ToUInt16(snd.Values["id"], 16);
                                if (id == clsValues.MU_ID)
                                {
                                    _mu.Values = rcv.Values;
                                }
                                else
                                {
                                    this._sus[id].Values = rcv.Values;
                                }
                            }
                            catch
                            {
                                // On a parse or index failure, shows the raw id string.
                                MessageBox.Show(snd.Values["id"]);
                            }
                        }
                        else
                        {
                            // A reply from an SU to its own status request is stored on that SU.
                            target.Values = rcv.Values;
                        }
                        break;

                    //メッセージ取得
                    case clsProtocol.CMD_BUF_GET:
                        // 0x01 (no message) only updates the status panel below.
                        if (rcv.ERR == clsProtocol.CMD_OK)
                        {
                            new frmMsgRcv(rcv.Params).ShowDialog();
                        }
                        break;
                }
            }
            {
                // This block runs after every command end, with or without a reply, except for the
                // cancelled dialog returns above. It selects the addressed device, refreshes the
                // status list and redraws the icons.
                if (snd.MU)
                {
                    this.lvwMU.Items[0].Selected = true;
                    this.lvwMU.Focus();
                    this._vfnShowStatusMU();
                }
                else
                {
                    lvwSUs.Focus();
                    for (ushort i = 0; i <= _max_su_id; i++)
                    {
                        lvwSUs.Items[i].Selected = false;
                    }
                    lvwSUs.Items[snd.ID].Selected = true;
                    this._vfnShowStatusSU(snd.ID);
                }
                this._vfnDeviceRedraw();
            }


        }

        /// <summary>
        /// プロトコル初期化処理
        /// </summary>
        private void _vfnProtocolInit()
        {
            // The form is passed to the protocol, and the four handlers below are attached before
            // any run starts.
            _proc = new clsProtocol( this );
            _proc.EvntStart += new clsProtocol.StartHandler( _proc_EventStart );
            _proc.EvntExit += new clsProtocol.ExitHandler( _proc_EventExit );
            _proc.EvntCommandBegin += new clsProtocol.CommandBeginHandler( _proc_EventCommandBegin );
            _proc.EvntCommandEnd += new clsProtocol.CommandEndHandler( _proc_EventCommandEnd );
        }

        /// <summary>
        /// デバイス初期化処理
        /// </summary>
        private void _vfnDevicesInit()
        {
            // Fills all MAX_SU_CNT slots, unlike _vfnClearDevices, which resets ids 0 to
            // MAX_SU_ID.
            _mu = new clsDevice( true );
            for (UInt16 i = 0; i < clsValues.MAX_SU_CNT; i++)
            {
                _sus[i] = new clsDevice( false );
            }
            _vfnDeviceListViewInit();
        }

        /// <summary>
        /// MUの存在判定処理
        /// </summary>
        /// <returns>true:存在する。 false:存在しない。</returns>
        private bool _bfnCheckMuExist()
        {
            if ( !_mu.Exist )
            {
                // Every MU-dependent command stops here with a prompt to run device search first.
                MessageBox.Show( "MUユニットが検出されていません。\r\nデバイス検出を行って下さい。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定ファイル読込処理
        /// </summary>
        private void _vfnReadIniFile()
        {
            // Each setting is read in its own try block, so a bad value keeps the current setting
            // for that key without stopping the others.
            int left=0, top=0, width=0, height = 0;
            try
            {
                string val;
                val = clsIniFile.Read("APL", "Debug");
                // An empty string leaves the debug flag unchanged. A value bool.Parse rejects is
                // ignored by the catch.
                if (val != "")
                {
                    this._debug_mode = bool.Parse(val);
                }
            }
            catch { }
            try
            {
                string val =clsIniFile.Read("APL", "Max ID");
                if ( val != "")
                {
                    // ushort.Parse rejects negative numbers and values above 65535; the catch then
                    // keeps the current id.
                    this._max_su_id = ushort.Parse(val);
                }
            }
            catch { }
            try
            {
                string val;

                val = clsIniFile.Read("Window Location", "Left");
                left = int.Parse(val);
                val = clsIniFile.Read("Window Location", "Top");
                top = int.Parse(val);
                val = clsIniFile.Read("Window Location", "Width");
                width = int.Parse(val);
                val = clsIniFile.Read("Window Location", "Height");
                height = int.Parse(val);
                bool ret;
                // Uses the saved bounds only if the whole rectangle fits inside one screen. For
                // example, on a 1920x1080 screen at 0,0, left 100 and width 684 end at 784, so the
                // bounds fit.
                foreach (Screen scr in Screen.AllScreens)
                {
                    ret = true;
                    if (left < scr.Bounds.X)
                    {
                        ret = false;
                    }
                    if ( scr.Bounds.X + scr.Bounds.Width < left + width)
                    {
                        ret = false;
                    }
                    if ( top < scr.Bounds.Y)
                    {
                        ret = false;
                    }
                    if ( scr.Bounds.Y + scr.Bounds.Height < top + height)
                    {
                        ret = false;
                    }
                    if (ret)
                    {
                        // Manual placement is set only for the first screen that fits. If none
                        // fits, StartPosition stays as it was.
                        StartPosition = FormStartPosition.Manual;
                        this.Left = left;
                        this.Top = top;
                        this.Width = width;
                        this.Height = height;
                        break;
                    }
                }
            }
            catch
            {
                // A missing key or a bad number in any window key keeps the whole window on
                // CenterScreen at the designer's size.
                StartPosition = FormStartPosition.CenterScreen;
            }
            try
            {
                string val = clsIniFile.Read("APL", "Splash interval");
                if (val != "")
                {
                    // An empty value keeps the default splash interval.
                    this._splash_interval = int.Parse(val);
                }
            }
            catch { }
        }

        /// <summary>
        /// 設定ファイル書込処理
        /// </summary>
        private void _vfnWriteIniFile()
        {
            // Saves the raw Left, Top, Width and Height so that _vfnReadIniFile can check them
            // against the screens on the next start.
            clsIniFile.Write("Window Location", "Left", this.Left.ToString());
            clsIniFile.Write("Window Location", "Top", this.Top.ToString());
            clsIniFile.Write("Window Location", "Width", this.Width.ToString());
            clsIniFile.Write("Window Location", "Height", this.Height.ToString());
        }

        /// <summary>
        /// スプラッシュ画面表示処理
        /// </summary>
        private void _vfnShowSplash()
        {
            frmAbout form = new frmAbout( true, _splash_interval );

            // Follows the main form's placement mode so the splash appears where the main window
            // will open.
            if (this.StartPosition == FormStartPosition.CenterScreen)
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                form.StartPosition = FormStartPosition.Manual;
            }

            // Centres the splash over the main form's rectangle. For example, Left 100, Width 684
            // and splash width 400 give 100 + 342 - 200 = 242.
            form.Left = this.Left + this.Width / 2 - form.Width / 2;
            form.Top = this.Top + this.Height / 2 - form.Height / 2;
            form.ShowDialog();
        }

        /// <summary>
        /// SU単体選択有無判定処理
        /// </summary>
        /// <param name="show_msg">エラーメッセージを表示するか</param>
        /// <returns>true:単体選択されている。 false:選択されていない。</returns>
        private bool _bfnCheckSuOneSelect(bool show_msg)
        {
            // Without focus on lvwSUs the method falls through to the "not selected" result,
            // whatever items are selected.
            if (lvwSUs.Focused)
            {
                if (lvwSUs.SelectedItems.Count == 1)
                {
                    return true;
                }
                //複数選択の場合
                else if (lvwSUs.SelectedItems.Count > 1)
                {
                    if (show_msg)
                    {
                        MessageBox.Show("SUデバイスが複数選択されています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    return false;
                }
            }
            //未選択の場合
            if (show_msg)
            {
                MessageBox.Show("SUデバイスが選択されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return false;
        }

        /// <summary>
        /// SU選択有無判定処理
        /// </summary>
        /// <param name="show_msg">エラーメッセージを表示するか</param>
        /// <returns>true:選択されている。 false:選択されていない。</returns>
        private bool _bfnCheckSusSelect( bool show_msg )
        {
            // Both focus and at least one selected item are required.
            if (lvwSUs.Focused && lvwSUs.SelectedItems.Count > 0)
            {
                return true;
            }
            else
            {
                if (show_msg)
                {
                    MessageBox.Show("SUデバイスが選択されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                return false;
            }
        }

        /// <summary>
        /// SU一括選択有無判定処理
        /// </summary>
        /// <param name="show_msg">エラーメッセージを表示するか</param>
        /// <returns>true:同一種類の検出済みSUが選択されている。 false:されていない。</returns>
        private bool _bfnCheckSusBulkSelect( bool show_msg )
        {
            // An empty string means no type seen yet. The first detected SU sets it. For example,
            // SU232, SU232, SUHID fails at the third item.
            string type = "";
            if (lvwSUs.Focused && lvwSUs.SelectedItems.Count > 0)
            {
                foreach (ListViewItem i in lvwSUs.SelectedItems)
                {
                    // An undetected SU has no Type from HELLO, so the selection is rejected before
                    // the type check.
                    if (!_sus[i.Index].Exist)
                    {
                        if (show_msg)
                        {
                            MessageBox.Show("未検出のSUデバイスが選択されています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        return false;
                    }

                    if (type != "" && type != _sus[i.Index].Type)
                    {
                        if (show_msg)
                        {
                            MessageBox.Show("異なるSUデバイスが選択されています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        return false;
                    }
                    type = _sus[i.Index].Type;
                }
                return true;
            }
            else
            {
                if (show_msg)
                {
                    MessageBox.Show("SUデバイスが選択されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                return false;
            }
        }

        /// <summary>
        /// デバイス選択処理
        /// </summary>
        /// <param name="mu">true:MUが選択された。 false:SUが選択された。</param>
        private void _vfnSelectDevice(bool mu)
        {
            if (mu)
            {
                // With no MU item selected, the status list is cleared and both device menus are
                // disabled.
                if (lvwMU.SelectedItems.Count > 0)
                {
                    this._vfnShowStatusMU();
                    this.mnuMu.Enabled = true;
                    this.mnuSus.Enabled = false;
                }
                else
                {
                    this._vfnShowStatusSU(-1);
                    this.mnuMu.Enabled = false;
                    this.mnuSus.Enabled = false;
                }
            }
            else
            {
                if (this._bfnCheckSusSelect(false))
                {
                    // Shows details only for a single selection. A multiple selection clears the
                    // status list but still enables the SUs menu.
                    if ( this._bfnCheckSuOneSelect( false ) )
                    {                        
                        this._vfnShowStatusSU( lvwSUs.SelectedItems[ 0 ].Index );
                    }
                    else
                    {
                        this._vfnShowStatusSU( -1 );
                    }
                    mnuMu.Enabled = false;
                    mnuSus.Enabled = true;
                }
                else
                {
                    this._vfnShowStatusSU(-1);
                    mnuSus.Enabled = false;
                    mnuMu.Enabled = false;
                    System.Console.WriteLine("d");
                }
            }
        }

        /// <summary>
        /// バルクパラメータ設定処理
        /// </summary>
        /// <param name="param"></param>
        private void _vfnBulkParamSet(Dictionary<string,string> param)
        {
            // A key already present with a different value is blanked to "". For example, baud
            // 9600 on SU 2 and 19200 on SU 5 give "". Keys seen first in later replies are added
            // with their value.
            foreach ( KeyValuePair<string,string> i in param)
            {
                if (_bulk_param.ContainsKey(i.Key))
                {
                    if (i.Value != _bulk_param[i.Key])
                    {
                        _bulk_param[i.Key] = "";
                    }
                }
                else
                {
                    _bulk_param.Add(i.Key, i.Value);
                }
            }
        }

        /// <summary>
        /// プロトコル実行処理
        /// </summary>
        /// <param name="function_name">機能名称</param>
        /// <param name="complete_msg">完了メッセージを出力するか</param>
        private void _vfnProtocolExecute(string function_name, bool complete_msg)
        {
            // Title and flag are set before Execute, because the start and exit handlers read
            // them.
            _proc_title = function_name;
            _complete_msg = complete_msg;
            this._vfnMmiControls( false );
            this._proc.Execute();
        }

        /// <summary>
        /// MMIコントロール状態を変更する
        /// </summary>
        /// <param name="enable">状態</param>
        private void _vfnMmiControls( bool enable )
        {
            // Disables the whole menu strip and sets the flag that the handlers check.
            mnuMain.Enabled = enable;

            _mmi_control = enable;
        }


        /// <summary>
        /// デバイスリスト再表示処理
        /// </summary>
        private void _vfnDeviceRedraw()
        {
            // The MU icon always passes false for the map flag. Each SU icon uses its _map entry.
            lvwMU.Items[0].ImageKey = _mu.GetImageName(false);
            for (UInt16 i = 0; i < clsValues.MAX_SU_CNT; i++)
            {
                lvwSUs.Items[i].ImageKey = _sus[i].GetImageName(_map[i]);
            }
        }

        /// <summary>
        /// デバイスリストビュー初期化処理
        /// </summary>
        private void _vfnDeviceListViewInit()
        {
            // Both lists share imgList and the large-icon view, which is what the image keys from
            // clsDevice are drawn with.
            lvwSUs.View = lvwMU.View = View.LargeIcon;

            lvwMU.LargeImageList = lvwSUs.LargeImageList = imgList;
            lvwMU.SmallImageList = lvwSUs.SmallImageList = imgList;

            lvwMU.Items.Add(new ListViewItem("MU"));

            for (UInt16 i = 0; i < clsValues.MAX_SU_CNT; i++)
            {
                // Adds one item per id in order, labelled as two hex digits such as "0A", so item
                // index and SU id stay equal.
                lvwSUs.Items.Add(new ListViewItem(string.Format("{0}", i.ToString("X2"))));
            }
            // Ids above _max_su_id are never probed and are drawn in light pink. For example, with
            // _max_su_id 15, item 16 and later are pink.
            for (UInt16 i = (ushort)(_max_su_id + 1); i < clsValues.MAX_SU_CNT; i++)
            {
                lvwSUs.Items[i].ForeColor = Color.LightPink;
            }

            // Starts with the MU selected, so the status list shows the MU on start-up.
            lvwMU.Focus();
            lvwMU.Items[0].Selected = true;
            this._vfnShowStatusMU();
        }

        /// <summary>
        /// MUステータス表示処理
        /// </summary>
        private void _vfnShowStatusMU()
        {
            lvwStatus.Items.Clear();
            if ( this._mu.Exist )
            {
                // Group indexes follow the designer order: 0 for device info, 1 for status and 2
                // for debug.
                _vfnAddStatusItem("型式", _mu.Type, 0);
                _vfnAddStatusItem("バージョン", _mu.Version, 0);
                // Shows the message area value as a percentage with the message count after it,
                // for example "40%(3)".
                _vfnAddStatusItem("蓄積メッセージ", string.Format("{0}%({1})", _mu.MessagesBytes, _mu.MessageCount), 1);
            }
            else
            {
                _vfnAddStatusItem("型式", "?", 0);
                _vfnAddStatusItem("バージョン", "?", 0);
                _vfnAddStatusItem("蓄積メッセージ", "?", 1);
            }
            _vfnAddStatusItem("通信状態", _mu.LastResult, 1);

            // In debug mode, raw values from the last status reply are listed in the debug group.
            if (_debug_mode)
            {
                foreach (KeyValuePair<string, string> v in _mu.Values)
                {
                    _vfnAddStatusItem(v.Key, v.Value, 2);
                }
            }
        }

        /// <summary>
        /// SUステータス表示処理
        /// </summary>
        /// <param name="id">ID</param>
        private void _vfnShowStatusSU(int id)
        {
            lvwStatus.Items.Clear();
            // -1 only clears the list. It is used for an empty or multiple SU selection.
            if (id == -1)
            {
                return;
            }

            if (_sus[id].Exist)
            {
                _vfnAddStatusItem("型式", _sus[id].Type, 0);
                _vfnAddStatusItem("バージョン", _sus[id].Version, 0);
                _vfnAddStatusItem( "蓄積メッセージ", string.Format( "{0}%({1})", _sus[id].MessagesBytes, _sus[id].MessageCount ), 1 );
            }
            else
            {
                _vfnAddStatusItem( "型式", "?", 0 );
                _vfnAddStatusItem( "バージョン", "?", 0 );
                _vfnAddStatusItem( "蓄積メッセージ", "?", 1 );
            }
            // The id is shown with a "#" prefix as two hex digits, for example "#0A".
            _vfnAddStatusItem("ID", "#" + id.ToString("X2"), 0);
            _vfnAddStatusItem("通信状態", _sus[id].LastResult, 1);

            if (_debug_mode)
            {
                foreach (KeyValuePair<string, string> v in _sus[id].Values)
                {
                    _vfnAddStatusItem(v.Key, v.Value, 2);
                }
            }
        }

        /// <summary>
        /// ステータス項目追加処理
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="value">値</param>
        /// <param name="group">グループ</param>
        private void _vfnAddStatusItem( string name, string value, int group)
        {
            // The two strings fill the name and value columns. The value column is right-aligned
            // in the designer.
            string[] vals = new string[] { name, value };
            ListViewItem item = lvwStatus.Items.Add( new ListViewItem( vals , 0 ) );
            // group is an index into the three groups added by the designer.
            item.Group = lvwStatus.Groups[group];
        }

        /// <summary>
        /// ステータス情報を消去する
        /// </summary>
        private void _vfnClearDevices()
        {
            // Only ids 0 to MAX_SU_ID are reset here. The redraw then shows every device as not
            // detected.
            this._mu = new clsDevice(true);
            for (UInt16 i = 0; i <= clsValues.MAX_SU_ID; i++)
            {
                _sus[i] = new clsDevice(false);
            }
            this._vfnDeviceRedraw();
        }

        /// <summary>
        /// デバッグ用項目の表示状態を更新する
        /// </summary>
        private void _vfnShowDebugTools()
        {
            // These status and message items are visible only in debug mode.
            this.mnuMuStatusGet.Visible = _debug_mode;
            this.mnuMuStatusClear.Visible = _debug_mode;
            this.mnuMuMessageGet.Visible = _debug_mode;
            this.mnuSusStatusGet.Visible = _debug_mode;
            this.mnuSusStatusClear.Visible = _debug_mode;
        }
        
    }
    
}
