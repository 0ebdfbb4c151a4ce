/*
 * Keeps one TCP connection to an instrument open for the life of the object, sending
 * newline-terminated ASCII commands and logging each with a timestamp; Query sends a command and
 * then waits for one reply line.
 */
using System;
using System.Net.Sockets; // TCP/IPセッションに使用するTcpClientクラスは、このネームスペースに格納されている。
using System.IO; // ファイル操作用のクラスや、メモリのようなデータ格納操作用のクラスは、このネームスペースに格納されている。

public class InstrumentSession : IDisposable
{

	private TcpClient client;//TCP通信用のクラスのインスタンス
    NetworkStream stream;//制御機器読み書き用NWストリーム
    StreamReader stream_reader;//制御機器応答読み込み用

	public InstrumentSession( // コンストラクタ
		string interface_type = "SOCKET", // インターフェイス種類（省略すればSOCKET：TCP/IPで指定した表式の動作）
		string address = "127.0.0.1", // アドレス（省略すればループバック：制御機器が接続されていない状態で動作確認に使用）
		int port_num = 5001, // ポート番号（省略すれば5001）
		int timeout_ms = 40000) // タイムアウト値。制御機器からの返事が来ないと無限に待つので、それを避けるために仕方なく設定する。
    {            
        // The connection opens here in the constructor; interface_type is never read, so every
        // session is TCP.
        client =  new TcpClient(address, port_num);//1.TcpClient、TcpListenerが基底にしているSocketを内蔵した大きなクラス

        client.ReceiveTimeout = timeout_ms;
        stream = client.GetStream();
        stream_reader = new StreamReader(stream, System.Text.Encoding.ASCII);
	}
    public void Dispose()
    {
        stream_reader.Close();
        stream.Close();
        client.Close();
    }

    public void Write(string command)
    {
        // A newline is appended to each command before encoding, and any non-ASCII character
        // becomes '?'.
        Byte[] data = System.Text.Encoding.ASCII.GetBytes(command + "\n");
        stream.Write(data, 0, data.Length);
        Console.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff") + command);
    }
    public string Query(string command)
    {
        Write(command);
        // Blocks until a newline arrives, throwing IOException once ReceiveTimeout passes without
        // data, and returns null if the connection has closed.
        string ret = stream_reader.ReadLine();
        Console.Write(ret);
        return ret;
    }
}
