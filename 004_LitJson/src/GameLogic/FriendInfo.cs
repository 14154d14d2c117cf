using System;


namespace GameLogic
{
    /// <summary>
    /// 添加好友Toast
    /// </summary>
    public enum ToastType
    {
        /// <summary>
        /// Value 0 is the enum default, so a FriendInfo whose Toast is never assigned reads as
        /// ADD_FIREND.
        /// </summary>
        ADD_FIREND = 0,
        RECEIVE_ADD_FIRENT = 1,
    }
}

    /// <summary>
    /// 好友信息类
    /// </summary>
    public class FriendInfo : IItemFriendInfo
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        public int FriendID;

        /// <summary>
        /// 亲密度
        /// </summary>
        public int Intimacy { get; set; }

        /// <summary>
        /// 角色卡片
        /// </summary>
        public int MainCardID { get; set; }

        /// <summary>
        /// 角色姓名
        /// </summary>
        public String NickName { get; set; }

        /// <summary>
        /// 角色等级
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 增加Toast
        /// </summary>
        public ToastType Toast;

        /// <summary>
        /// Gift value; a plain field, so it stays 0 until set.
        /// </summary>
        public int Present;

        /// <summary>
        /// Damage value; also a plain field that stays 0 until set.
        /// </summary>
        public int harm;

        /// <summary>
        /// 角色Soul点数
        /// </summary>
        public int Soul { get; set; }

        /// <summary>
        /// VIP等级
        /// </summary>
        public int Vip { get; set; }
    }
