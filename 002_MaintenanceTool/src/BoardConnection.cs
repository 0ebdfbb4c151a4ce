using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MaintenanceTool
{
    /// <summary>
    /// モジュール1台とのTCP接続。コマンド1バイトとビッグエンディアンの引数を送り、固定長の応答を受信する。
    /// 設定コマンドの応答は0xFF。
    /// </summary>
    class BoardConnection
    {
        /// <summary>アプリケーション動作中のファームウェアステイタス。</summary>
        private const byte APPLICATION_RUNNING = 0xA5;
        /// <summary>MACアドレスのバイト数。</summary>
        private const int MAC_ADDRESS_SIZE = 6;
        /// <summary>ボード名のバイト数。</summary>
        private const int BOARD_NAME_SIZE = 4;
        /// <summary>稼働時間のバイト数。</summary>
        private const int RUNNING_TIME_SIZE = 4;
        /// <summary>オブジェクトVer.のバイト数。</summary>
        private const int OBJECT_VERSION_SIZE = 3;
        /// <summary>ソケットを閉じてから再接続するまでの待ち時間(ms)。モジュールが次の接続を待ち受けるまで待つ。</summary>
        private const int RECONNECT_WAIT = 100;

        /// <summary>ソケット。</summary>
        private Socket socket = null;
        /// <summary>Common共通機能。</summary>
        private Common common;

        /// <summary>接続機器。</summary>
        public Communication.connection Board { get; private set; }
        /// <summary>IPアドレス。空の場合はモジュールなし。</summary>
        public string IPAddress { get; private set; }
        /// <summary>ポート番号。</summary>
        public int Port { get; private set; }
        /// <summary>A51(60G Scope)か。</summary>
        public bool IsA51 { get; set; }
        /// <summary>接続タイムアウト時間(ms)。</summary>
        public int ConnectTimeout { get; set; } = Communication.TIMEOUT;
        /// <summary>再接続のリトライ回数。</summary>
        public int ReconnectRetryCount { get; set; } = 1;
        /// <summary>Rebootしてからの再接続のリトライ回数。</summary>
        public int ReconnectRetryCountAfterReboot { get; set; } = 1;
        /// <summary>Rebootしてからの再接続のリトライ間隔(ms)。</summary>
        public int ReconnectTimeoutAfterReboot { get; set; } = Communication.TIMEOUT;

        /// <summary>接続中か。</summary>
        public bool Connected
        {
            // Socket.Connected reports the state after the last send or receive, so a link the
            // module has dropped can still read true until the next call fails.
            get { return socket != null && socket.Connected; }
        }

        /// <summary>
        /// [コンストラクタ]BoardConnection
        /// </summary>
        public BoardConnection(Communication.connection board, string ipAddress, int port, Common common)
        {
            this.Board = board;
            this.IPAddress = ipAddress;
            this.Port = port;
            this.common = common;
        }

        #region 接続関係
        /// <summary>
        /// 接続します。アドレスが空の場合は接続しません。
        /// </summary>
        /// <param name="retry">リトライ回数</param>
        /// <param name="timeout">1回のタイムアウト時間(ms)</param>
        public void Connect(int retry, int timeout)
        {
            if (string.IsNullOrEmpty(IPAddress))
            {
                return;
            }
            // Stops at the first success or after retry attempts; a retry of 0 or less makes no
            // attempt.
            for (int i = 0; i < retry && !Connected; i++)
            {
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.SendTimeout = Communication.SEND_TIMEOUT;
                s.ReceiveTimeout = Communication.RECEIVE_TIMEOUT;
                DateTime start = DateTime.Now;
                try
                {
                    IAsyncResult result = s.BeginConnect(IPAddress, Port, null, null);
                    // On timeout the pending connect is not ended here; closing the socket below
                    // abandons it.
                    if (result.AsyncWaitHandle.WaitOne(timeout))
                    {
                        s.EndConnect(result);
                        // The field is set only after EndConnect succeeds, so Connected stays
                        // false after any failed attempt.
                        socket = s;
                        return;
                    }
                }
                catch (SocketException)
                {
                    // A refused attempt waits out its timeout before the next one.
                    int rest = timeout - (int)(DateTime.Now - start).TotalMilliseconds;
                    // Each refused attempt is stretched to the full timeout, e.g. timeout 1000 ms
                    // refused after 30 ms sleeps 970 ms. There is no sleep after the last attempt.
                    if (rest > 0 && i + 1 < retry)
                    {
                        Thread.Sleep(rest);
                    }
                }
                // Reached only on timeout or exception, because success returns first.
                s.Close();
            }
        }

        /// <summary>
        /// 切断します(切断コマンドを送信してソケットを閉じる)。
        /// </summary>
        public void Disconnect()
        {
            if (Connected)
            {
                // The send result is ignored; the socket is closed either way.
                SendData(new byte[] { (byte)Communication.COMMANDS.CLOSE_CONNECTION });
            }
            Close();
        }

        /// <summary>
        /// 切断して再接続します。
        /// </summary>
        public void Reconnect()
        {
            Disconnect();
            Thread.Sleep(RECONNECT_WAIT);
            // Uses the configured count and timeout, not the ones passed to an earlier Connect
            // call.
            Connect(ReconnectRetryCount, ConnectTimeout);
        }

        /// <summary>
        /// 再起動したモジュールへ、ソケットを閉じて再接続します。
        /// </summary>
        public void RebootReConnection()
        {
            // Unlike Disconnect, no CLOSE_CONNECTION command is sent before closing.
            Close();
            Thread.Sleep(RECONNECT_WAIT);
            for (int i = 0; i < ReconnectRetryCountAfterReboot; i++)
            {
                Connect(1, ConnectTimeout);
                // With an empty address Connect does nothing, so the loop stops here instead of
                // sleeping for every retry.
                if (Connected || string.IsNullOrEmpty(IPAddress))
                {
                    return;
                }
                // This wait also follows the last failed attempt.
                Thread.Sleep(ReconnectTimeoutAfterReboot);
            }
        }

        /// <summary>
        /// 未読データを削除します。
        /// </summary>
        public void ReadClear()
        {
            try
            {
                byte[] buffer = new byte[256];
                // Drains only what has already arrived. Bytes that come in after Available reads 0
                // stay unread.
                while (Connected && socket.Available > 0)
                {
                    socket.Receive(buffer);
                }
            }
            catch (SocketException e)
            {
                common.WriteErrorLog("ReadClear Error.\r\n" + e.ToString());
            }
        }

        /// <summary>
        /// データを送信します。
        /// </summary>
        /// <returns>true:送信成功 false:送信失敗</returns>
        public bool SendData(byte[] data)
        {
            // Returns false without writing to the error log.
            if (!Connected)
            {
                return false;
            }
            try
            {
                socket.Send(data);
                return true;
            }
            catch (SocketException e)
            {
                common.WriteErrorLog("Send Error.\r\n" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// ソケットを閉じます。
        /// </summary>
        private void Close()
        {
            if (socket != null)
            {
                socket.Close();
                socket = null;
            }
        }

        /// <summary>
        /// コマンドを送信し、応答を受信します。
        /// </summary>
        /// <param name="command">コマンドと引数</param>
        /// <param name="response">応答の長さの受信バッファ</param>
        /// <returns>true:応答を全て受信 false:失敗</returns>
        private bool Query(byte[] command, byte[] response)
        {
            if (!SendData(command))
            {
                return false;
            }
            try
            {
                // A TCP receive can return fewer bytes than asked for, so reads repeat until the
                // buffer is full.
                for (int received = 0; received < response.Length;)
                {
                    int size = socket.Receive(response, received, response.Length - received, SocketFlags.None);
                    if (size == 0)
                    {
                        // 0 bytes means the peer closed the connection; response may be partly
                        // filled.
                        return false;
                    }
                    received += size;
                }
                return true;
            }
            catch (SocketException e)
            {
                // A ReceiveTimeout expiry also arrives here as a SocketException.
                common.WriteErrorLog("Receive Error.\r\n" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 設定コマンドを送信し、応答0xFFを確認します。
        /// </summary>
        private bool SetParam(params byte[] command)
        {
            byte[] response = new byte[1];
            // If Query fails, the response byte is not checked.
            return Query(command, response) && response[0] == Communication.SETPARAM_RESPONSE;
        }
        #endregion

        /// <summary>
        /// 接続種別の機器と接続中か。ScopeはA51かどうかでScopeとScope60Gを区別する。
        /// </summary>
        public bool IsConnected(Communication.connectionType type)
        {
            if (!Connected)
            {
                return false;
            }
            switch (type)
            {
                case Communication.connectionType.Scope:
                    return Board == Communication.connection.Scope && !IsA51;
                case Communication.connectionType.Scope60G:
                    return Board == Communication.connection.Scope && IsA51;
                default:
                    // Compares numeric values, so other members of connectionType and connection
                    // must keep matching numbers.
                    return (int)type == (int)Board;
            }
        }

        /// <summary>
        /// シナリオアプリの稼働状態を取得します。
        /// </summary>
        /// <returns>true-動作中</returns>
        public bool GetApplicationStatus()
        {
            byte[] response = new byte[1];
            // A failed query and any status byte other than 0xA5 both give false.
            return Query(new byte[] { (byte)Communication.COMMANDS.FIRMWARE_STATUS }, response)
                && response[0] == APPLICATION_RUNNING;
        }

        /// <summary>
        /// ボード名を取得します。
        /// </summary>
        public bool GetBoardName(out string name)
        {
            byte[] response = new byte[BOARD_NAME_SIZE];
            name = "";
            if (!Query(new byte[] { (byte)Communication.COMMANDS.GET_BOARD_NAME }, response))
            {
                return false;
            }
            // Cuts at the first NUL, e.g. bytes 'A','B',0,0 give "AB".
            name = Encoding.ASCII.GetString(response).Split('\0')[0];
            return true;
        }

        /// <summary>
        /// オプションを取得します。
        /// </summary>
        public bool GetOption(out byte[] option)
        {
            option = new byte[Communication.MAX_OPTION_NUM];
            // On failure, option may hold a partly received or all-zero buffer.
            return Query(new byte[] { (byte)Communication.COMMANDS.GET_BERTWAVE_OPTION_NUMBER }, option);
        }

        /// <summary>
        /// オプションを設定します(MAX_OPTION_NUMバイトに0埋めして送信)。
        /// </summary>
        public bool SetOption(byte[] option)
        {
            byte[] command = new byte[1 + Communication.MAX_OPTION_NUM];
            command[0] = (byte)Communication.COMMANDS.SET_BERTWAVE_OPTION_NUMBER;
            // A longer array is cut to MAX_OPTION_NUM bytes; a shorter one leaves the rest of the
            // new array as zero.
            Array.Copy(option, 0, command, 1, Math.Min(option.Length, Communication.MAX_OPTION_NUM));
            return SetParam(command);
        }

        /// <summary>
        /// 稼働時間を取得します。
        /// </summary>
        /// <param name="runningTime">稼働時間(この計算機のバイト順)</param>
        public bool GetBertWaveRunningTime(out byte[] runningTime)
        {
            runningTime = new byte[RUNNING_TIME_SIZE];
            if (!Query(new byte[] { (byte)Communication.COMMANDS.GET_BERTWAVE_RUNNING_TIME }, runningTime))
            {
                return false;
            }
            // The module sends big-endian. Bytes 00 00 01 02 become 02 01 00 00, which
            // BitConverter reads as 258.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(runningTime);
            }
            return true;
        }

        /// <summary>
        /// 稼働時間をクリアします。
        /// </summary>
        public bool ResetBertWaveRunningTime()
        {
            // Four zero bytes, one per byte of the running time.
            return SetParam((byte)Communication.COMMANDS.SET_BERTWAVE_RUNNING_TIME, 0, 0, 0, 0);
        }

        /// <summary>
        /// ボードVer.を取得します。
        /// </summary>
        public bool GetBoardVersion(out int version, Communication.BoardNumber board, Communication.ChannelNumber channel)
        {
            byte[] response = new byte[1];
            bool result = Query(new byte[] { (byte)Communication.COMMANDS.GET_BOARD_VERSION, (byte)board, (byte)channel }, response);
            // 0 on failure; only the return value tells it apart from a real version 0.
            version = result ? response[0] : 0;
            return result;
        }

        /// <summary>
        /// ボードVer.を設定します。
        /// </summary>
        public bool SetBoardVersion(short version, Communication.BoardNumber board, Communication.ChannelNumber channel)
        {
            // Only the low 8 bits are sent, e.g. 300 (0x12C) becomes 44 (0x2C).
            return SetParam((byte)Communication.COMMANDS.SET_BOARD_VERSION, (byte)board, (byte)channel, (byte)version);
        }

        /// <summary>
        /// Flash ROMの読込み状態を取得します。
        /// </summary>
        /// <param name="isRead">true:読込み済み</param>
        public bool GetFlashRomReadStatus(out bool isRead, Communication.BoardNumber board, Communication.ChannelNumber channel)
        {
            byte[] response = new byte[1];
            bool result = Query(new byte[] { (byte)Communication.COMMANDS.GET_ROM_READ_STATUS, (byte)board, (byte)channel }, response);
            // Only the exact value 1 counts as read.
            isRead = result && response[0] == 1;
            return result;
        }

        /// <summary>
        /// オブジェクトVer.を取得します。Ver.txtと同じ形式(例:1.02.03)。
        /// </summary>
        /// <returns>バージョン。取得失敗時は""</returns>
        public string GetObjectVersion(Communication.ObjectNumber objectNumber)
        {
            byte[] response = new byte[OBJECT_VERSION_SIZE];
            if (!Query(new byte[] { (byte)Communication.COMMANDS.GET_OBJECT_VERSION, (byte)objectNumber }, response))
            {
                return "";
            }
            // The first byte has no padding and the others have two hex digits. 01 02 03 gives
            // "1.02.03" and 1A 0B 0C gives "1A.0B.0C".
            return string.Format("{0:X}.{1:X2}.{2:X2}", response[0], response[1], response[2]);
        }

        /// <summary>
        /// MACアドレスを取得します(12桁の16進数)。
        /// </summary>
        public bool GetMACAddress(out string macAddress)
        {
            byte[] response = new byte[MAC_ADDRESS_SIZE];
            macAddress = "";
            if (!Query(new byte[] { (byte)Communication.COMMANDS.GET_ETHERNET_MAC_ADDRESS }, response))
            {
                return false;
            }
            // E.g. 00 1A 2B 3C 4D 5E gives "001A2B3C4D5E".
            macAddress = string.Concat(response.Select(b => b.ToString("X2")));
            return true;
        }

        /// <summary>
        /// MACアドレス(12桁の16進数)を設定します。
        /// </summary>
        public bool SetMACAddress(string macAddress)
        {
            byte[] command = new byte[1 + MAC_ADDRESS_SIZE];
            command[0] = (byte)Communication.COMMANDS.SET_ETHERNET_MAC_ADDRESS;
            for (int i = 0; i < MAC_ADDRESS_SIZE; i++)
            {
                // Needs at least 12 hex digits with no separators. A shorter string makes
                // Substring throw, and a non-hex pair makes Convert throw.
                command[1 + i] = Convert.ToByte(macAddress.Substring(i * 2, 2), 16);
            }
            return SetParam(command);
        }

        /// <summary>
        /// オブジェクトをダウンロードします。コマンド、サイズ(4バイト)、データを送信し、応答0xFFを確認します。
        /// </summary>
        /// <param name="command">プログラムコマンド</param>
        /// <param name="data">オブジェクト</param>
        /// <param name="size">サイズ</param>
        public bool Download(Communication.COMMANDS command, byte[] data, UInt32 size)
        {
            if (!Connected)
            {
                return false;
            }
            // Frame is command, 4-byte size, then data, e.g. size 0x00012345 is sent as 00 01 23
            // 45.
            byte[] sendData = new byte[5 + size];
            sendData[0] = (byte)command;
            sendData[1] = (byte)(size >> 24);
            sendData[2] = (byte)(size >> 16);
            sendData[3] = (byte)(size >> 8);
            sendData[4] = (byte)size;
            // data must hold at least size bytes, or Array.Copy throws.
            Array.Copy(data, 0, sendData, 5, size);

            // The longer download timeouts apply only to this exchange. The finally block restores
            // the normal ones even if SetParam throws.
            socket.SendTimeout = Communication.SEND_TIMEOUT_DL;
            socket.ReceiveTimeout = Communication.RECEIVE_TIMEOUT_DL;
            try
            {
                return SetParam(sendData);
            }
            finally
            {
                if (socket != null)
                {
                    socket.SendTimeout = Communication.SEND_TIMEOUT;
                    socket.ReceiveTimeout = Communication.RECEIVE_TIMEOUT;
                }
            }
        }
    }
}
