/*
 * Checks whether a newer version exists before letting the caller continue. init must supply the
 * finish callback before Start, which sends the version request and then either calls that
 * callback or opens an update page.
 */
using System;

public class CheckUpdateVersionPage : PageBase
{
	private Action mFinishAction;

	public override void Start()
	{
		base.Start();
		MyDebug.Assert(this.mFinishAction != null, "Assert error!");
        new CheckUpdateVersionRequest(OnCheckUpdate);
    }

    private void OnCheckUpdate(LitJson.JsonData msg)
    {
        UpdateVersionData data = GameDataMng.JsonToObject<UpdateVersionData>(msg);
        // Only an exact match with the stored version counts as current. Any other value opens the
        // update page, which receives the same finish callback.
        if(data.newVersion == CheckUpdateVersionRequest.getOldVersion())
        {
            mFinishAction();
        }
        else
        {
            this.CreatePage<UpdateVersionPage>(true).init(data, mFinishAction);
        }
    }

	public void init(Action finishAction)
	{
		mFinishAction = finishAction;
	}
}
