/*
 * Static events carry screen-mode changes, scanned text and parent lock and unlock signals from
 * any publisher to all subscribers. Each On... method raises its event, and the null-conditional
 * invoke makes raising with no subscribers do nothing.
 */
using System;

namespace Common
{
    public class EventDelegate
    {
        public delegate void ScreenChangeDelegate(ScreenMode mode);

        /// <summary>
        /// Being static, this event holds a reference to each subscribed handler until that handler
        /// is removed.
        /// </summary>
        public static event ScreenChangeDelegate ScreenChangeEvent;
        public static void OnScreenChangeEvent(ScreenMode mode)
        {
            ScreenChangeEvent?.Invoke(mode);
        }

        /// <summary>
        /// Formのアクティブが変わった場合に通知する
        /// </summary>
        public static event Action<ScreenMode> FormActivedEvent;

        /// <summary>
        /// 読み取った文字列を全フォームに送る
        /// </summary>
        public static event Action<string> ReceiveQrCodeEvent;
        public static void OnReceiveQrCodeEvent(string qrText)
        {
            ReceiveQrCodeEvent?.Invoke(qrText);
        }



        public static event Action ParentLockEvent;
        public static void OnParentLockEvent()
        {
            ParentLockEvent?.Invoke();
        }

        public static event Action ParentUnlockEvent;
        public static void OnParentUnlockEvent()
        {
            ParentUnlockEvent?.Invoke();
        }
    }
}
