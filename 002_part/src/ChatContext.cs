/*
 * Holds server chat messages keyed by integer, each with sender nickname, VIP value, text, type
 * and integer timestamp.
 */
using System.Collections.Generic;

public class ChatContext
{
    public Dictionary<int, SingleChatContext> Chat;

    public class SingleChatContext
    {
        public int Type;
        public string NickName;
        public int Vip;
        public string Content;
        public int Time;
    }
}
