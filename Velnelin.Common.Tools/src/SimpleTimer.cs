/*
 * Counts down a set number of milliseconds on a background thread. It raises TimerTickEvent once
 * when the time runs out, and AtLastTimeNotifyEvent with the remaining minutes, seconds and
 * milliseconds whenever the remaining seconds value changes. Start replaces any running countdown
 * and Stop aborts it. AddTime changes the target while the countdown runs, because the thread
 * rereads time on every pass. Both events are raised on the timer thread, so handlers that touch
 * UI controls must marshal the call back to the UI thread themselves.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Velnelin.Common.Tools
{
    /// <summary>
    /// 単純タイマークラス
    /// </summary>
    public class SimpleTimer
    {
        // イベント デリゲート
        public delegate void TimerTickEventDelegate();
        public event TimerTickEventDelegate TimerTickEvent;
        private void OnTimerTickEvent()
        {
            // With no subscribers the event is null, so this check avoids a
            // NullReferenceException.
            if (TimerTickEvent != null)
            {
                TimerTickEvent();
            }
        }

        public delegate void AtLastTimeNotifyEventDelegate(int min, int sec, int msec);
        public event AtLastTimeNotifyEventDelegate AtLastTimeNotifyEvent;
        private void OnAtLastTimeNotifyEvent(int min, int sec, int msec)
        {
            if (AtLastTimeNotifyEvent != null)
            {
                AtLastTimeNotifyEvent(min, sec, msec);
            }
        }

        // タイマースレッド
        private Thread timerThread;

        // 経過時刻
        private readonly Stopwatch sw;

        // 時間
        private int time;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimpleTimer()
        {
            // ストップウォッチ生成
            this.sw = new Stopwatch();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SimpleTimer()
        {
            if (this.timerThread != null)
            {
                // スレッド削除
                this.timerThread.Abort();
                this.timerThread = null;
            }
        }

        /// <summary>
        /// タイマー開始
        /// </summary>
        /// <param name="msec">タイマー時間[ms]</param>
        public void Start(int msec)
        {
            // Stopping first keeps a single countdown thread; the new thread restarts the shared
            // stopwatch, so the old elapsed time is discarded.
            if (this.timerThread != null)
            {
                // スレッド削除
                this.Stop();
            }

            // タイマー指定時間
            this.time = msec;

            // スレッド生成
            this.timerThread = new Thread(this.TimerThread);
            // As a background thread it does not keep the process alive if the timer is still
            // running at exit.
            this.timerThread.IsBackground = true;

            // スレッド開始
            this.timerThread.Start();
        }

        /// <summary>
        /// 時間の加算
        /// </summary>
        /// <param name="msec">加算する時間[ms]</param>
        public void AddTime(int msec)
        {
            // The running thread compares against time on each pass; e.g. adding 2000 to a 5000 ms
            // timer after 3000 ms moves the tick to about 7000 ms.
            this.time += msec;
        }

        /// <summary>
        /// タイマー停止
        /// </summary>
        public void Stop()
        {
            if (this.timerThread != null)
            {
                // スレッド削除
                this.timerThread.Abort();
                this.timerThread = null;
            }
        }

        /// <summary>
        /// Splits a millisecond count into parts; e.g. 125300 gives min 2, leaving 5300, then sec 5
        /// and msec 300.
        /// </summary>
        private void CalcTime(int allMsec, out int min, out int sec, out int msec)
        {
            min = 0;
            sec = 0;
            msec = 0;

            min = (int)Math.Floor(allMsec / 1000.0 / 60);
            var nokoriMsec = allMsec - min * 60 * 1000;
            sec = (int)Math.Floor(nokoriMsec / 1000.0);
            msec = nokoriMsec - sec * 1000;
        }

        /// <summary>
        /// 経過時間処理
        /// </summary>
        private void TimerThread()
        {
            // Starting at 0 means nothing is reported while the remaining seconds value is still
            // 0, e.g. for a countdown shorter than one second.
            int lastSec = 0;
            // ストップウォッチリセット
            this.sw.Restart();

            while (true)
            {
                // 経過時間が指定した時間を超えたら通知する
                if (this.sw.ElapsedMilliseconds > this.time)
                {
                    // 通知
                    this.OnTimerTickEvent();
                    // The thread ends after its single tick; Start must be called again to run
                    // another countdown.
                    return;
                }

                // 100[ms] スリープ
                Thread.Sleep(100);
                int min, sec, msec;
                CalcTime(this.time - (int)sw.ElapsedMilliseconds, out min, out sec, out msec);
                // Reports on the first pass of each new second; e.g. remaining 3050 ms and then
                // 2950 ms moves sec from 3 to 2 and reports min 0, sec 2, msec 950.
                if (lastSec != sec)
                {
                    this.OnAtLastTimeNotifyEvent(min, sec, msec);
                }
                lastSec = sec;
            }
        }

    }
}
