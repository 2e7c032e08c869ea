/*
 * Plain container pairing a notification's date, subject, message and link.
 */
using System;
namespace Common
{
    public class NotifyMessageDisplayItem
    {
        public DateTime NotifyDate { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public string Link { get; set; }
    }
}
