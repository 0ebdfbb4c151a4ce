/*
 * Runs a single-client TCP server that feeds received bytes to ImitationScopeFirmware and writes
 * its replies back. ServerStart reloads settings, builds and starts the TcpListener, then starts a
 * thread in ServerListen that accepts one client and loops reading, handing the accumulated bytes
 * to sss_exec_command and sending any reply in chunks. When the client closes, the receive buffer
 * would overflow, or the read loop throws anything other than a thread abort, ServerListen fires a
 * one-shot timer whose callback runs CloseServer and then ServerStart. The listener, client and
 * thread fields are shared by these methods.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;

using System.Windows.Forms;

namespace ScopeImitateModule
{
    /// <summary>
    /// サーバ動作制御
    /// </summary>
    public class SocketServer
    {
        // サーバ同時
        TcpClient server = null;

        // サーバ接続制御
        TcpListener listener = null;
        /// <summary>
        /// Thread running ServerListen; each ServerStart creates a new one, and CloseServer aborts
        /// whatever thread is stored here without clearing the field.
        /// </summary>
        Thread threadServer = null;
        /// <summary>
        /// Created stopped, with due time and period both Infinite; setStartTimer fires it once so
        /// the restart runs on a timer thread, because CloseServer aborts threadServer and calling
        /// it from ServerListen itself would abort the thread doing the restart.
        /// </summary>
        System.Threading.Timer timer;

        /// <summary>
        /// メインスレッド取得
        /// </summary>
        private AppMain myAppMain;

        /// <summary>
        /// Scopeエミュレーションプログラム取得
        /// </summary>
        public ImitationScopeFirmware myImitationScopeFirmware;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="thisAppMain"></param>
        public SocketServer(AppMain thisAppMain)
        {
            myAppMain = thisAppMain;
            timer = new System.Threading.Timer(new TimerCallback(timer_Tick), null, Timeout.Infinite, Timeout.Infinite);

            // Scopeエミュレーションプログラムのインスタンス化
            myImitationScopeFirmware = new ImitationScopeFirmware(myAppMain); //コンストラクタ
        }

        /// <summary>
        /// サーバスタートリクエスト
        /// </summary>
        public void ServerStart()
        {
            // 起動時に、設定ファイルを再読み込みさせる
            myImitationScopeFirmware.UpdateSettingFromAppMain();

            // サーバ起動を開始する
            try
            {

                // The listener is reused while non-null; CloseServer sets it to null, so after a
                // restart a new one is built from the address and port settings current at that
                // time. A malformed address or port makes Parse throw, which the catch below only
                // logs, leaving no listen thread running.
                if (listener == null)
                {
                    listener = new TcpListener(IPAddress.Parse(myAppMain.Param.ServerIPAddress), int.Parse(myAppMain.Param.ServerPortNo));
                }

                // リスナ開始
                listener.Start();
                myAppMain.myLog.WriteMessage("TcpListener -> Start[IP:" + myAppMain.Param.ServerIPAddress + "Port:" + myAppMain.Param.ServerPortNo + "]");

                // スレッド開始
                threadServer = new System.Threading.Thread(new System.Threading.ThreadStart(ServerListen));
                // The listener is started before the thread, because ServerListen returns at once
                // if listener is null and otherwise blocks in AcceptTcpClient.
                threadServer.Start();
            }
            catch
               (System.Exception ex)
            {
                // エラー発生
                myAppMain.myLog.WriteMessage("TcpListener -> Error : " + ex.Message);
            }

        }

        /// <summary>
        /// サーバストップ機能
        /// </summary>
        public void CloseServer()
        {
            if (listener != null)
            {
                // Stopping the listener makes an AcceptTcpClient still blocked in ServerListen
                // throw SocketException, which that method treats as a plain exit.
                listener.Stop();	// リスナ停止
                listener = null;
            }

            if (threadServer != null)
            {
                // Abort raises ThreadAbortException in the listen thread; both handlers for it in
                // ServerListen return without calling setStartTimer, so no second restart is
                // queued.
                threadServer.Abort();	// リスナスレッド停止
            }

            if (server != null)
            {
                // The client is closed only while it still reports Connected; the field keeps the
                // old object either way.
                if (server.Connected)
                {
                    server.Close();		// サーバ切断
                }
            }

            //チャンネルの切断処理
            myAppMain.ChangeConnectStatus(false);

            myAppMain.myLog.WriteMessage("TcpListener -> Close");
        }

        /// <summary>
        /// サーバ接続開始待ち
        /// listenerはこいつの前にstartしておくこと！
        /// </summary>
        private void ServerListen()
        {
            if (listener == null)
            {
                return;
            }

            myAppMain.myLog.WriteMessage("TcpListener -> Wait...");

            // Listen開始
            try
            {
                // Blocks until one client connects; this is the only accept call, so no other
                // client is taken until the server is restarted.
                server = listener.AcceptTcpClient();
            }
            catch (System.Net.Sockets.SocketException)
            {
                return;			// リスナ破棄
            }
            catch (System.Threading.ThreadAbortException)
            {
                return;			// リスナ破棄
            }

            //チャンネルの接続処理
            myAppMain.ChangeConnectStatus(true);

            myAppMain.myLog.WriteMessage("TcpListener -> Connected");

            // ストリームを取得
            NetworkStream ns = server.GetStream();

            // データの受信と送信
            byte[] bytesTemp = new byte[1024];

            // Collects the bytes of a command that arrives over several reads, up to 1024 bytes in
            // total; bytesTemp is the per-read buffer of the same size.
            byte[] file_data = new byte[1024];           // 送られてくるコマンドをファイル文字列変換
            int ArrayMax = 131400;
            // Reply buffer handed by ref to sss_exec_command, which fills it and reports the used
            // length through odata_cnt.
            byte[] bytes = new byte[ArrayMax];     // 返却用配列

            // rdata_cnt and file_data_cnt grow by the same amount and are reset together, so both
            // count the bytes currently held in file_data; odata_cnt is written here only through
            // the ref argument.
            int rdata_cnt = 0;
            int odata_cnt = 0;
            int file_data_cnt = 0;
            bool isRepeat = true;

            try
            {

                while (true)
                {

                    isRepeat = true;
                    while (isRepeat == true)  // コマンド繰り返し判断
                    {

                        // データを受信する
                        int res = ns.Read(bytesTemp, 0, bytesTemp.Length);
                        // Read returning 0 means the client closed the connection; any other value
                        // is the number of new bytes in bytesTemp.
                        if (res != 0) // データがある時
                        {
                            // 連結後のデータが受信バッファに収まらない場合は接続をやり直す
                            if (res > file_data.Length - file_data_cnt)
                            {
                                myAppMain.myLog.WriteMessage("Error : Receive buffer overflow");
                                myAppMain.myLog.WriteMessage("Server Restart");
                                setStartTimer();
                                return;
                            }

                            // 受信データを一時バッファに入れて取り出す
                            byte[] recv_buffer = new byte[res];
                            // Each read is copied twice: into recv_buffer for logging, and
                            // appended after the bytes already held in file_data.
                            for (int i = 0; i < res; i++)
                            {
                                recv_buffer[i] = bytesTemp[i];

                                // 繰り返しコマンド時の連結作業
                                file_data[i + file_data_cnt] = bytesTemp[i];     // ファイルデータかどうかを判断するため
                            }

                            file_data_cnt += res;

                            rdata_cnt += (res);     // 受信サイズ加算

                            if (myAppMain.Param.Logging_Receive == true)
                            {
                                myAppMain.myLog.WriteMessage("R :" + ConvertDispTextFromByteArray(recv_buffer, recv_buffer.Length));
                            }

                            // コマンド入力・繰り返し判断
                            isRepeat = myImitationScopeFirmware.sss_exec_command(file_data, rdata_cnt, ref bytes, ref odata_cnt);

                            // Replies go out in pieces of at most 1458 bytes. Example: an
                            // odata_cnt of 3000 is written as 1458, 1458 and 84 bytes, after which
                            // remainSize is 0 and the loop ends.
                            if (odata_cnt != 0)
                            {   //返却データ有り
                                /* サイズ制限を鑑み、分割して返却する */
                                int remainSize = odata_cnt;
                                int start = 0;
                                int maxSize = 1458;

                                while (true)
                                {
                                    if (remainSize == 0)
                                    {
                                        break;

                                    }
                                    else if (remainSize < maxSize)
                                    {
                                        ns.Write(bytes, start, remainSize);
                                        start += remainSize;
                                        remainSize -= remainSize;

                                    }
                                    else
                                    {
                                        ns.Write(bytes, start, maxSize);
                                        start += maxSize;
                                        remainSize -= maxSize;

                                    }

                                }


                                // Only the first 10 reply bytes reach the log, since
                                // ConvertDispTextFromByteArray caps its output.
                                if (myAppMain.Param.Logging_Send == true)
                                {
                                    myAppMain.myLog.WriteMessage("S :" + ConvertDispTextFromByteArray(bytes, odata_cnt));
                                }
                            }

                            // 終了命令
                            if (isRepeat == false)
                            {
                                // When sss_exec_command returns false the held bytes are dropped
                                // so the next command starts at file_data[0]; when it returns true
                                // they are kept, the next read is appended, and the whole
                                // concatenation is passed again.
                                file_data_cnt = 0;
                                rdata_cnt = 0;
                            }

                        }
                        else // データがない時 = Client側socket close 処理
                        {
                            // A zero-byte read ends the session normally, so the server restarts
                            // without an error dialog.
                            myAppMain.myLog.WriteMessage("Cliant closed");

                            //ClientはCloseすると、0byteのDataを送ってくるようになりました。よって、以下の処理は正常処理です。
                            myAppMain.myLog.WriteMessage("Server Restart");
                            setStartTimer();
                            return;

                        }

                    } // end while

                } // end while

            }
            catch
                (System.Threading.ThreadAbortException)
            {
                // スレッド異常時の処理
                return;

            }
            catch
                (System.Exception ex)
            {
                // ソケット異常時の処理

                if (ex.Message != "Close")
                {
                    // An exception whose message is exactly Close is neither logged nor shown;
                    // others are logged and shown in a message box, and every exception caught
                    // here ends in a restart.
                    myAppMain.myLog.WriteMessage("Error : " + ex.Message);

                    // エラーダイアログを表示
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                myAppMain.myLog.WriteMessage("Server Restart");
                setStartTimer();
            }
        }

        // 再接続用Timerのスタート(ServerListenと再接続処理用TimerTick)
        private void setStartTimer()
        {
            // Due time 0 runs timer_Tick once right away; period Infinite keeps it from repeating
            // until setStartTimer is called again.
            timer.Change(0, Timeout.Infinite);
        }
        // 再接続用Timer(ServerListenから呼ばれた時だけ動きます)
        public void timer_Tick(object o)
        {
            // CloseServer runs first so the old listener is stopped and set to null before
            // ServerStart creates and starts a new one from the current settings.
            CloseServer();
            ServerStart();
        }

        /// <summary>
        /// 設定からテキスト化する
        /// </summary>
        private string ConvertDispTextFromByteArray(byte[] input, int length, int row = 16)
        {
            // Formats input as space-separated two-digit hex for at most 10 bytes, adding " ..."
            // when more were given. Example: 12 bytes 01 to 0C give " 01 02 03 04 05 06 07 08 09
            // 0A ..."; a length of 0 gives an empty string.
            string str = ""; int wrow = 0; int i;

            // 指定した表示文字数が、byteデータの数を超えたら、byteデータの数を表示文字数にする
            int lenMax = Math.Min(length, 10);

            for (i = 0; i < lenMax; i++)
            {
                str += " " + input[i].ToString("X2");
                wrow++;
                // Because of the 10-byte cap, a line break is added only when row is 10 or less;
                // at the default of 16 it never is.
                if (wrow == row)
                {
                    str += System.Environment.NewLine;
                    wrow = 0;
                }
            }

            // 指定した表示文字数をオーバーしていたら、...を追記
            if (lenMax < length)
            {
                str += " ...";
            }
            return str;
        }
    }
}
