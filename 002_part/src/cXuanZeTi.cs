/*
 * Plain data classes that LitJson fills from the question JSON: questions by key, each with its
 * text and lettered options.
 */
using System.Collections.Generic;

    public class cXuanXiang
    {
        public string xuanXiangZiMu;
        public string xuanXiangNeiRong;
    }

    public class cTi
    {
        public string tiNeiRong;
        public Dictionary<string, cXuanXiang> xuanXiang;
    }

    public class cXuanZeTi
    {
        public Dictionary<string, cTi> xuanZeTi;
    }
