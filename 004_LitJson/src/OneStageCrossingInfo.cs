//小关口中的3关
public class OneStageCrossingInfo {
    /// <summary>
    /// Flags in this record are stored as ints, with 1 meaning true.
    /// </summary>
    public int ID;
    public int MapInfoID;        //对应小关口的id

    public int Complete;   //关卡是否完成

    public int Find1;  //是否抢到第一名
    public int Find2;  //是否抢到第二名
    public int Find3;  //是否抢到第三名

    public int IsRecovery;  //体力图标已回复了  1是0不是
}
