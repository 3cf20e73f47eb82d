/*
 * Mutable record of one chat message with its remote session, whether it is ours, delivery state,
 * date and any delivery exception.
 */
using System;
using AlveNix.Mellalio.Core.Agent;

namespace AlveNix.Mellalio.Tray.Core
{
    public class ChatMessageState
    {
        public ChatMessage Message { get; set; }
        public string RemoteSession { get; set; }
        public bool Mine { get; set; }
        public bool Delivered { get; set; }
        public DateTime Date { get; set; }
        public Exception DeliveryException { get; set; }
    }
}
