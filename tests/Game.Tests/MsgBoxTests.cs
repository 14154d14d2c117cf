using UnityEngine;
using Xunit;

public class MsgBoxTests
{
    // PopWindowRoot.MsgBox as the game calls it: the box comes from its prefab with the text, and its button runs
    // the action and closes it.
    [Fact]
    public void MsgBoxShowsTheTextAndItsButtonRunsTheActionAndCloses()
    {
        using (GameRun run = new GameRun())
        {
            int ran = 0;
            PopWindowRoot.instance.MsgBox("A message", "QUE_DING", () => ran++);
            run.Until(() => GameRun.Find<MsgBoxPopWin>() != null && GameRun.Button("QUE_DING") != null, "the message box");
            Assert.Contains("A message\n", GameRun.Texts());
            GameRun.Tap(GameRun.Button("QUE_DING"));
            run.Frames(2);
            Assert.Equal(1, ran);
            Assert.Null(GameRun.Find<MsgBoxPopWin>());
        }
    }
}
