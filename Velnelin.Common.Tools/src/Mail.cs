/*
 * Sends e-mail asynchronously through one shared SMTP client. SendMail builds a message and
 * appends it to a queue, and a sending thread started by Init takes messages off the queue in
 * order and sends them. Init must run before SendMail, because it creates the semaphore that
 * guards the queue. Clean stops the thread and releases the client. Send failures are retried,
 * then written to the LogOutput singleton instead of being returned to the caller.
 */
using Velnelin.Common.Tools;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Velnelin.Common.Tools
{
    /// <summary>
    /// メール処理クラス
    /// </summary>
    public class Mail
    {
        /// <summary>SmtpClientオブジェクト</summary>
        private System.Net.Mail.SmtpClient smtpClient;

        /// <summary>メッセージ</summary>
        private readonly List<System.Net.Mail.MailMessage> msgList;

        /// <summary>メール送信Thread</summary>
        private Thread sendThread;

        /// <summary>MSG情報排他制御用セマフォ</summary>
        private Semaphore semMsgIO;

        /// <summary>ログ出力オブジェクト</summary>
        private LogOutput log;

        /// <summary>
        /// Only the queue list is created here; the client, the semaphore and the thread are
        /// created by Init.
        /// </summary>
        private Mail()
        {
            msgList = new List<System.Net.Mail.MailMessage>();
        }

        private readonly static Mail _Instance = new Mail();

        /// <summary>
        /// メール送信クラス初期化
        /// </summary>
        /// <param name="smtpSrv">送信サーバ名・IP</param>
        /// <param name="port">送信サーバ接続ポート番号</param>
        /// <param name="smtpUser">送信サーバログインユーザ</param>
        /// <param name="smtpPass">送信サーバログインパスワード</param>
        public void Init(string smtpSrv, int port, string smtpUser, string smtpPass)
        {
            // Failures are logged through LogOutput, whose own Init must have run for its Write
            // calls to succeed.
            log = LogOutput.GetInstance();

            //メール送信クラス
            smtpClient = new System.Net.Mail.SmtpClient();
            smtpClient.Host = smtpSrv;
            smtpClient.Port = port;

            smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            smtpClient.Credentials = new System.Net.NetworkCredential(smtpUser, smtpPass);

            semMsgIO = new Semaphore(1, 1);
            //送信Thread開始
            sendThread = new Thread(SendThread);
            // IsBackground is left false, so this thread keeps the process running until Clean
            // aborts it.
            sendThread.Start();
        }

        /// <summary>
        /// メール送信クラスのクリーンアップ
        /// </summary>
        public void Clean()
        {
            if (sendThread != null)
            {
                // Abort raises ThreadAbortException in SendThread, whose catch leaves the loop.
                // The 300 ms sleep below gives the thread time to exit before the semaphore and
                // client it uses are disposed.
                sendThread.Abort();
                sendThread = null;
            }
            //Thread終了処理待ち
            Thread.Sleep(300);

            if (semMsgIO != null)
            {
                semMsgIO.Dispose();
                semMsgIO = null;
            }
            if (smtpClient != null)
            {
                smtpClient.Dispose();
                smtpClient = null;
            }
        }

        /// <summary>メールを送信する</summary>
        /// <param name="from">送信者</param>
        /// <param name="to">受信者</param>
        /// <param name="title">件名</param>
        /// <param name="body">本文</param>
        /// <param name="attachedFilePath">添付ファイルのパス(添付しない場合は空文字)</param>
        public void SendMail(string from, string to, string title, string body, string attachedFilePath)
        {
            // メッセージクラス
            System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
            // The addresses are parsed here, so a malformed sender or recipient throws to the
            // caller before anything is queued.
            msg.From = new System.Net.Mail.MailAddress(from);   //送信者メールアドレス(必須)
            msg.To.Add(to);                                     //送信先メールアドレス(必須)
            msg.Subject = title;                                //件名(必須)
            msg.Body = body;                                    //本文(件名と本文のどちらか一方必須)
            // Only an exactly empty string skips the attachment.
            if (attachedFilePath != string.Empty)
            {
                // 添付する場合は追加する
                System.Net.Mail.Attachment attachFile = new System.Net.Mail.Attachment(attachedFilePath);   //添付ファイル
                msg.Attachments.Add(attachFile);
            }

            // メッセージリストに登録する
            // 当処理はスレッドを切って対応しているが、メール送信処理は失敗した場合は20秒後にリトライ
            // するような仕様で動いている。そのため、当処理がメール送信異常でリターンとはならない。
            semMsgIO.WaitOne();
            try
            {
                msgList.Add(msg);
            }
            finally
            {
                semMsgIO.Release();
            }
        }

        /// <summary>メールインスタンスの取得</summary>
        /// <returns></returns>
        public static Mail GetInstance()
        {
            return _Instance;
        }

        /// <summary>メール送信スレッドメソッド</summary>
        private void SendThread()
        {
            // Holds the last send exception. It is checked only together with isSend, so a value
            // left over from an earlier message does not make a later successful send count as a
            // failure.
            Exception preExcept = null;

            while (true)
            {
                try
                {
                    if (msgList.Count <= 0)
                    {
                        // When the queue is empty, the thread checks it again every 300 ms.
                        Thread.Sleep(300);
                        continue;
                    }

                    // キュー(msgList)から送信するメール取り出し
                    System.Net.Mail.MailMessage msg;
                    semMsgIO.WaitOne();
                    try
                    {
                        msg = msgList[0];
                        msgList.RemoveAt(0);
                    }
                    finally
                    {
                        semMsgIO.Release();
                    }

                    // メール送信
                    bool isSend = false;
                    // Up to 3 attempts, with a 20-second pause after each failure, including the
                    // last. One message that cannot be delivered therefore holds up the queue for
                    // about 60 seconds.
                    for (int i = 0; i < 3; i++)
                    {
                        //送信失敗時も繰り返して送信を続けると
                        //メールサーバーの負荷を上げる事になるので3回実施してだめなら送信せずに終了
                        try
                        {
                            smtpClient.Send(msg);
                            isSend = true;
                            break;
                        }
                        catch (Exception ex)
                        {
                            preExcept = ex;
                            // Each failed attempt logs the subject and the full body.
                            log.Write("メール送信失敗 再送リトライ開始します。" +
                                              " タイトル[" + msg.Subject + "] 本文[" + msg.Body + "]");
                            Thread.Sleep(20000);
                        }
                    }
                    // Disposing the message also disposes its attachments, whether or not it was
                    // sent.
                    msg.Dispose();

                    //3回送信しても失敗
                    if (!isSend && preExcept != null)
                    {
                        // The final failure is rethrown to the catch below. That catch logs it
                        // under the SendThread method name, adds an Error entry, and then moves on
                        // to the next message.
                        throw preExcept;
                    }
                }
                catch (ThreadAbortException)
                {
                    // Leaves the loop when Clean aborts the thread.
                    break;
                }
                catch (Exception ex)
                {
                    log.WriteException(ex, MethodBase.GetCurrentMethod());
                    log.Write(LogOutput.LogKind.Error, "メール送信クラス メール送信処理時に異常が発生しました。");
                }
            }
        }
    }
}
